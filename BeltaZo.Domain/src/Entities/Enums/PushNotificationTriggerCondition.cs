namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero. 0 to 9 are the serializer's wire numbers; the conditions the domain
   /// checks start at 10.
   /// </summary>
   public enum PushNotificationTriggerCondition
   {
      None = 0,
      Win = 1,
      Lose = 2,
      Victory = 3,
      Defeat = 4,
      BoostGained = 5,
      SessionFull = 6,
      SpecificBonusBuild = 7,
      NormalWheelSpinCount = 8,
      EntryCount = 9,
      DailyQuestReady = 10,
      AllResourcePlotReadyToCollect = 11,
      CommunityChestIsReady = 12,
      ChestSlotIsReady = 13,
      MonsterHasSpawned = 14,
      GameOpen = 15,
      GameClosed = 16
   }
}
