namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero. 0 to 3 are the serializer's wire numbers; the kinds the domain uses start
   /// at 4. GOLDEN is the same value as None.
   /// </summary>
   public enum SlotsBurstType
   {
      None = 0,
      PRIZE = 1,
      NO_PRIZE = 2,
      PRIZE_ON_THE_WAY = 3,
      Chance = 4,
      Symbol = 5,
      Trigger = 6,
      GOLDEN = None
   }
}
