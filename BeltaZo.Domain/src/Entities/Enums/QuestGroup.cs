namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero. 0 to 4 are the serializer's wire numbers; the groups the domain names
   /// start at 5. The QuestType names are the same values as 0 to 4.
   /// </summary>
   public enum QuestGroup
   {
      None = 0,
      PersonalQuestGroup = 1,
      WorldQuestGroup = 2,
      RaidQuestGroup = 3,
      LocationQuestGroup = 4,
      Story = 5,
      NormalQuest = 6,
      Timed = 7,
      Daily = 8,
      CompleteDaily = 9,
      General = None,
      Active = PersonalQuestGroup,
      Layla = WorldQuestGroup,
      Lucky = RaidQuestGroup,
      Main = LocationQuestGroup
   }
}
