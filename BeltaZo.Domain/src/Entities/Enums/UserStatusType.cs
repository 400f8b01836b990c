namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Entity ids of single user statuses. User.Add takes ids from 1 up, so none is zero.
   /// </summary>
   public enum UserStatusType
   {
      FTUEStatus = 1
   }
}
