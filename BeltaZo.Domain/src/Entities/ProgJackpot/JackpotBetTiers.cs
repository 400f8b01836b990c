/*
 * Groups four bet tier references by role; they are plain fields and none is set by default.
 */
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.ProgJackpot
{
    public class JackpotBetTiers
    {
        public BetTier CharmTier;
        public BetTier JackpotTier;
        public BetTier HighNoJackpotTier;
        public BetTier LowNoJackpotTier;
    }
}
