namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// None is zero and is what an unknown group reads as; Unknown and LOCKED are the same value.
   /// 1 to 3 are the serializer's wire numbers for a stored group state; 4 to 6 follow them.
   /// </summary>
   public enum FTUEStepState
   {
      None = 0,
      AVAILABLE = 1,
      IN_PROGRESS = 2,
      COMPLETED = 3,
      Show = 4,
      DontShow = 5,
      Inactive = 6,
      Unknown = None,
      LOCKED = None
   }
}
