namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// The serializer accepts button colors 0 to 4 and leaves 0, the default, off the wire.
   /// </summary>
   public enum SaleButtonColor
   {
      Color0,
      Color1,
      Color2,
      Color3,
      Color4
   }
}
