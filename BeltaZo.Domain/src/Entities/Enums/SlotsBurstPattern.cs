namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// 0 to 4 are the serializer's wire numbers, None included. The patterns the domain uses
   /// start at 5; Random, 5, is a burst's default.
   /// </summary>
   public enum SlotsBurstPattern
   {
      TwoBurst = 0,
      FourBurst = 1,
      FourOneBurst = 2,
      ThreeBurst = 3,
      None = 4,
      Random = 5,
      LeftToRight = 6,
      RightToLeft = 7,
      TopToBottom = 8,
      BottomToTop = 9
   }
}
