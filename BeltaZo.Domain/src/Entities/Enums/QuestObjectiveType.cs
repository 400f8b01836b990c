namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Values are the serializer's wire numbers 0 to 14; append new objectives last.
   /// </summary>
   public enum QuestObjectiveType
   {
      Talk = 0,
      Enter = 1,
      Kill = 2,
      Find = 3,
      Get = 4,
      Place = 5,
      Craft = 6,
      CraftCategory = 7,
      HaveItem = 8,
      CompleteQuest = 9,
      CraftItem = 10,
      FindHiddenItem = 11,
      StartScratchCard = 12,
      TriggerBoss = 13,
      Ritual = 14
   }
}
