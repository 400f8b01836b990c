namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Level is zero. Kept in the quest subhash, not in a proto contract.
   /// </summary>
   public enum QuestPrereqType
   {
      Level,
      QuestId
   }
}
