namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero. 0 to 8 are the serializer's wire numbers and Quest follows them. The
   /// ZoneLocationPrereq names are the same values as 0 to 8.
   /// </summary>
   public enum LinkedActionType
   {
      None = 0,
      Despawn = 1,
      AccessLocation = 2,
      CompleteQuest = 3,
      UpdateQuestObjective = 4,
      TriggerBoss = 5,
      AddToScratchCard = 6,
      StartScratchCard = 7,
      RevealAll = 8,
      Quest = 9,
      FreezeSwampMonster = None,
      FreezeOfficeMonster = Despawn,
      FreezeForestMonster = AccessLocation,
      FreezeAllForestEnemies = CompleteQuest,
      UnlockEncounter = UpdateQuestObjective,
      OpenItemVillage = TriggerBoss,
      RewardItem = AddToScratchCard,
      OpenSwampLocations = StartScratchCard,
      OpenHubLocations = RevealAll
   }
}
