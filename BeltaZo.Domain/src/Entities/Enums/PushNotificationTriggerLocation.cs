namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// 0 to 3 are the serializer's wire numbers. Any, 4, matches every location.
   /// </summary>
   public enum PushNotificationTriggerLocation
   {
      Global = 0,
      Referral = 1,
      Vip = 2,
      Promo = 3,
      Any = 4
   }
}
