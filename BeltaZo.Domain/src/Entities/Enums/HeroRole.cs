namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Values are the serializer's wire numbers 0 to 4.
   /// </summary>
   public enum HeroRole
   {
      Stewart = 0,
      Hunter = 1,
      Blacksmith = 2,
      Warrior = 3,
      Trader = 4
   }
}
