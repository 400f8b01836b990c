namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero, so an unset cell has no bonus.
   /// </summary>
   public enum SlotsBonus
   {
      None,
      TallWild,
      RespinTallHigh,
      RespinTallWild,
      ExpandingWild,
      ColossalWild,
      FullLineWild
   }
}
