namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// 0 to 2 are the serializer's wire numbers; the actions the domain takes start at 3.
   /// </summary>
   public enum PushNotificationTriggerTypeAction
   {
      Request = 0,
      Response = 1,
      Both = 2,
      Schedule = 3,
      Clear = 4
   }
}
