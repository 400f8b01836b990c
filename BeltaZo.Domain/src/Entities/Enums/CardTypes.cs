namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Unknown is zero and marks no card. A high-roller variant is its base card plus 10000
   /// (ScratchCardData.HighRollerIdOffset), which ScratchCardService.GetCard strips again. Names
   /// matter too: IsSlotsCard looks for "Slots" in the name and IsWordsCard for "Words".
   /// </summary>
   public enum CardTypes
   {
      Unknown = 0,
      RubyMatchThree = 1,
      BlackjackJokers = 2,
      TicTacToe = 3,
      FruityFortunes = 4,
      EmeraldMatchFive = 5,
      Bingo = 6,
      Tiki = 7,
      SneakyWords = 8,
      Poker = 9,
      DeepSea = 10,
      SlotsYesFreeSpins = 11,
      BlackjackRoyale = 12,
      TicTacTwilight = 13,
      SpookyWords = 14,
      DiamondDreams = 15,
      BigBadWolf = 16,
      HRTiki = Tiki + 10000,
      HRPoker = Poker + 10000,
      HRDeepSea = DeepSea + 10000
   }
}
