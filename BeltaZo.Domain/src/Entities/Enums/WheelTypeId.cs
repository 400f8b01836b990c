namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// A Spin Wheel is essentially a minigame. This id specifies which wheel you are spinning.
   /// </summary>
   public enum WheelTypeId
   {
      /// <summary>
      /// No wheels spun, or not applicable
      /// </summary>
      None,
      /// <summary>
      /// Spin wheel found in the Tavern instance
      /// </summary>
      Tavern, 
      /// <summary>
      /// Spin wheel found in the Battle Master instance
      /// </summary>
      BattleMaster 
   }
}
