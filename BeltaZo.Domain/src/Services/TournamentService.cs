/*
 * Holds only integer tournament constants: free and purchased round counts, score size, cards per
 * round, jackpot and prize multipliers, final spin count bounds, a base win amount and a
 * calculation hour.
 */
namespace BeltaZo.Domain.Services
{
    public class TournamentService
    {
        public const int FreeRoundsPerDay = 3;
        public const int RoundsFromPurchase = 1;
        public const int ScoreSize = 3;
        public const int CardsPerRound = 10;
        public const int JackpotMultiplier = 100;

        public const int MinFinalSpinCount = 5;
        public const int MaxFinalSpinCount = 10;

        public const int BaseWinAmount = 1000;

        public const int CalculateHour = 4;

        public const int SpinsWithOneHole = 1;
        public const int SpinsWithTwoHoles = 2;
        public const int NormalPrizeMult = 1;
        public const int GoldPrizeMult = 5;
    }
}
