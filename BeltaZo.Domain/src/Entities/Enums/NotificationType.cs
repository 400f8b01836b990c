namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Values are the serializer's wire numbers 0 to 2. The scheduled and Slotscraft push
   /// names are the same values.
   /// </summary>
   public enum NotificationType
   {
      Birthday = 0,
      RetentionNews = 1,
      RetentionQuestionnaire = 2,
      Undefined = Birthday,
      OneTime = RetentionNews,
      Daily = RetentionQuestionnaire,
      Item = Birthday,
      Coin = RetentionNews,
      Spin = RetentionQuestionnaire
   }
}
