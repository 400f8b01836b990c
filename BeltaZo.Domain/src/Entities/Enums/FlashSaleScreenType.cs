namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// The serializer accepts screen types 0 to 9 and leaves 0, the default, off the wire.
   /// </summary>
   public enum FlashSaleScreenType
   {
      Screen0,
      Screen1,
      Screen2,
      Screen3,
      Screen4,
      Screen5,
      Screen6,
      Screen7,
      Screen8,
      Screen9
   }
}
