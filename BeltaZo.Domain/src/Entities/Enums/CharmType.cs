namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero. 0 to 6 are the serializer's wire numbers; the charm types the domain uses
   /// start at 7. DoubleWin and the Charm reader's names are the same values as 0 to 6.
   /// </summary>
   public enum CharmType
   {
      None = 0,
      DoubleCollector = 1,
      TripleExpIntoCoins = 2,
      DoubleLaser = 3,
      DoubleX2 = 4,
      LowTournamentStakes = 5,
      DoubleTournamentPoints = 6,
      Card = 7,
      Golden = 8,
      Pack = 9,
      Special = 10,
      VIP = 11,
      Calendar = 12,
      DoubleWin = None,
      CHAMP = None,
      UPDATED = DoubleCollector,
      ENHANCED = TripleExpIntoCoins,
      PERK = DoubleLaser,
      CURSE = DoubleX2,
      STONE = LowTournamentStakes,
      PERMA = DoubleTournamentPoints
   }
}
