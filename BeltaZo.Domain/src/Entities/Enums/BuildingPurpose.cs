namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// 0 to 9 are the serializer's wire numbers; the purposes the domain names start at 10.
   /// The upper-case names are the BuildingType writer's names for 0 to 9.
   /// </summary>
   public enum BuildingPurpose
   {
      Farm = 0,
      Lumberjack = 1,
      Quarry = 2,
      Gold = 3,
      Resource = 4,
      Trade = 5,
      Mail = 6,
      Wall = 7,
      Resting = 8,
      Inn = 9,
      BattleMaster = 10,
      Bridge = 11,
      Crafter = 12,
      CurrencyHouse = 13,
      House = 14,
      Slot = 15,
      Tavern = 16,
      TownHall = 17,
      NONE = Farm,
      MAIN_HALL = Lumberjack,
      SALOON = Quarry,
      BANK = Gold,
      MINE = Resource,
      BLACKSMITH = Trade,
      GUN_SHOP = Mail,
      BOUNTY_BOARD = Wall,
      ATM = Resting,
      MY_HORSE = Inn
   }
}
