namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// All is zero and is the default filter.
   /// </summary>
   public enum PendingState
   {
      All,
      NotReady,
      Ready
   }
}
