namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Values are the serializer's wire numbers 0 to 2. The MonetizationRequest names are the
   /// same values.
   /// </summary>
   public enum MonetizationEnvironment
   {
      None = 0,
      Production = 1,
      Test = 2,
      Sandbox = None,
      Normal = Production,
      Editor = Test
   }
}
