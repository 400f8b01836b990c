/*
 * Holds the rewards laid out for one Size value within a bonus stage, with an optional extra-picks
 * count per position, and prints them for the stage's report.
 */
using System.Collections.Generic;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.BonusGame
{
    public class BonusGameSizedStageResult
    {
        public int Size;
        public int ClickableSize;
        public int CurrentReward = 0;

        public List<int> ExtraPicks = new List<int>();

        public List<RewardEntry> StageRewards;

        public List<RewardEntry> ExtraInstantWinRewards;

        public string PrintData(BonusGameStageResult stageResult)
        {
            StringBuilder data = new StringBuilder();

            data.Append("Size: " + Size + " ClickSize: " + ClickableSize + "\n");

            if (StageRewards != null)
            {
                // ExtraPicks is matched to StageRewards by index. A position past the end of
                // ExtraPicks, or with a count of 0 or less, shows no EP tag.
                for (int i = 0; i < StageRewards.Count; i++)
                {
                    string showEP = "";
                    if (ExtraPicks != null && i < ExtraPicks.Count)
                    {
                        if (ExtraPicks[i] > 0)
                        {
                            showEP = " EP: " + ExtraPicks[i];
                        }
                    }

                    RewardEntry entry = StageRewards[i];
                    data.Append(BonusGamesData.AddSpaces(3) + entry.PrintData() + showEP + "\n");

                    // A divider follows the entry at index MaxSelect - 1, so with MaxSelect 3 it
                    // falls after the third reward. A null stage or a MaxSelect of 0 draws no
                    // divider.
                    if (stageResult != null && stageResult.MaxSelect > 0)
                    {
                        if (i == stageResult.MaxSelect - 1)
                        {
                            data.Append("-------------------------------------------------------------\n");
                        }
                    }
                }
            }

            return data.ToString();
        }
    }
}
