namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Values are the serializer's wire numbers 0 to 4. The MonetizationRequest names are the
   /// same values.
   /// </summary>
   public enum MonetizationNetwork
   {
      None = 0,
      Unity = 1,
      Google = 2,
      Facebook = 3,
      Yandex = 4,
      Sandbox = None,
      CafeBazaar = Unity,
      GooglePlay = Google,
      AppStore = Facebook
   }
}
