namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Only the names are used, as symbol image file suffixes.
   /// </summary>
   public enum SlotsImageLayer
   {
      Frame,
      Backing,
      Character,
      PayTable
   }
}
