namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// The first eight values index Game.LuckEntries (LuckService), and Unknown, 7, is the
   /// cleared state. The serializer accepts 0 to 8. The LuckEntry names are the same values.
   /// </summary>
   public enum LuckType
   {
      NewUser = 0,
      LastCard = 1,
      LosingStreakXCards = 2,
      NewPackPurchase = 3,
      DaysIdle = 4,
      LuckyCoin1 = 5,
      LuckyCoin2 = 6,
      Unknown = 7,
      Luck1X = 8,
      Luck500X = NewUser,
      Luck100X = LastCard,
      Luck30X = LosingStreakXCards,
      Luck20X = NewPackPurchase,
      Luck15X = DaysIdle,
      Luck12X = LuckyCoin1,
      Luck5X = LuckyCoin2,
      Luck2X = Unknown
   }
}
