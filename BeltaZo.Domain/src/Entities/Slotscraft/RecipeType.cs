using System.Text;
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    /// <summary>
    /// Crafting recipe definition; its ingredients are kept in the inherited Children list.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class RecipeType : BaseIndexedGameItem
    {
        /// <summary>
        /// Type of item produced by the recipe
        /// </summary>
        [ProtoMember(50)]
        public RewardType OutputType { get; set; }
        /// <summary>
        /// Amount of the crafted item produced when this recipe completes
        /// </summary>
        [ProtoMember(51)]
        public int OutputQuantity { get; set; }
        /// <summary>
        /// In the case that OutputType is Item, this is the ItemId to give the user
        /// </summary>
        [ProtoMember(52)]
        public int OutputItemId { get; set; }
        /// <summary>
        /// Building rank required to craft this object.
        /// </summary>
        [ProtoMember(53)]
        public int BuildingRank { get; set; }
        /// <summary>
        /// Time to complete in seconds
        /// </summary>
        [ProtoMember(55)]
        public int CraftTime { get; set; }
        /// <summary>
        /// Amount of gems required to shave off of crafting time.
        /// </summary>
        [ProtoMember(56)]
        public int InstantLootMultiplier { get; set; }

        #region UnSerialized

        /// <summary>
        /// CraftTime is in seconds; for example, 90 gives a span of 1 minute 30 seconds.
        /// </summary>
        public TimeSpan GetCraftTime()
        {
            return TimeSpan.FromSeconds(CraftTime);
        }
        
        #endregion

        /// <summary>
        /// Prints data for debug display.
        /// </summary>
        /// <param name="game"></param>
        public string  PrintData(Game game)
        {
            // Debug text: a header line, then one indented line per ingredient. It is written this
            // way for reading, not for parsing.
            var spacer = "    ";
            var sb = new StringBuilder();
            sb.Append("Recipe [#" + Id + "] " + Name + " Creates " + OutputQuantity + " " + OutputType.ToString() + "[#" + OutputItemId + "] ");
            // Without a game, the item name and rank are left out and only the ids are printed.
            if (game != null)
            {
                // The trailing 0 is passed as it stands; the lookup may return null, which is
                // checked just below.
                var item = game.Get(OutputType, OutputItemId, 0);

                if (item != null)
                {
                    sb.Append(item.Name + "(Rank " + item.Rank + ")");
                }
            }
            sb.Append("\n");

            // A copy of the ingredient children; a null result prints no ingredient lines.
            var ingredients = GetChildListCopy<Ingredient>();
            if (ingredients != null)
            {
                foreach(Ingredient ingredient in ingredients)
                {
                    sb.Append(spacer + ingredient.PrintData(game));
                }
            }
            sb.Append("\n");
            return sb.ToString();
        }
    }
}
