/*
 * Collects the result of a chest roll: house credit entries, per-rank currency spawn lists, hero
 * token, battle token and gem quantities, and roll counts shown at the start and at the end. The
 * two credit totals sum fields of HouseCredits, and the town hall total starts from the game's
 * base community chest credits. PrintContents writes a multi-line report from both totals, the
 * roll counts and the spawn items' own Print text. Subclasses can add to its final-rolls section
 * by overriding PrintTotalRolls.
 */
using System.Collections.Generic;
using System.Text;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    public class ChestContents
    {
        public List<HouseCreditStatus> HouseCredits { get; set; }

        /// <summary>
        /// Ten lists indexed by currency rank 0 to 9.
        /// </summary>
        public List<SpawnItem>[] Currencies { get; set; }
        public List<SpawnItem> NewHeroChoices { get; set; }
        public List<SpawnItem> HeroTokenChoices { get; set; }
        public SpawnItem HeroTokenQuantity { get; set; }
        public List<SpawnItem> DamageUpgradeCurrencies { get; set; }

        public SpawnItem BattleTokenQuantity { get; set; }
        public SpawnItem GemQuantity { get; set; }

        public List<SpawnItem> SpecificMonsterLoot { get; set; }

        /// <summary>
        /// The roll arrays have eleven slots, and PrintContents labels index 0 as random currency
        /// rolls and each higher index as that rank.
        /// </summary>
        public int[] DisplayCurrencyRolls { get; set; }
        public int DisplayBonusRolls { get; set; }
        public int DisplayTotalRolls { get; set; }
        public int[] FinalCurrencyRolls { get; set; }
        public int FinalHeroRolls { get; set; }
        public int FinalGemsRolls { get; set; }
        public int FinalBattleTokenRolls { get; set; }

        string indent = "    ";

        /// <summary>
        /// Only Currencies and the two roll arrays are created here. HouseCredits and the other
        /// members stay null until assigned, and the methods below check for that.
        /// </summary>
        public ChestContents()
        {
            Currencies = new List<SpawnItem>[10];
            for( int i = 0; i < 10; i++ )
            {
                Currencies[i] = new List<SpawnItem>();
            }

            FinalCurrencyRolls = new int[11];
            DisplayCurrencyRolls = new int[11];
        }

        public long GetShortHouseCredits()
        {
            long credit = 0;

            if( HouseCredits != null )
            {
                foreach( var houseCredit in HouseCredits )
                {
                    credit += houseCredit.ShortCredits;
                }
            }

            return credit;
        }

        /// <summary>
        /// Starts from the game's base credits, so a null or empty HouseCredits returns just that
        /// base. game must be non-null.
        /// </summary>
        public long GetTownHallHouseCredits( GameplayData.Game game )
        {
            long credit = game.BaseCommunityChestCredits;

            if( HouseCredits != null )
            {
                foreach( var houseCredit in HouseCredits )
                {
                    credit += houseCredit.TownHallCredits;
                }
            }

            return credit;
        }

        /// <summary>
        /// Empty hook called at the end of the Final Rolls section, before the currency listing.
        /// </summary>
        public virtual void PrintTotalRolls( StringBuilder sb )
        {
        }

        public string PrintContents( GameplayData.Game game )
        {
            var sb = new StringBuilder();

            sb.Append( "Credits: " + GetTownHallHouseCredits( game ) + "\n" );

            sb.Append( "Short Credits: " + GetShortHouseCredits() + "\n" );

            sb.Append( "Start Rolls:\n" );

            sb.Append( indent + "Total Rolls: " + DisplayTotalRolls + "\n" );


            if( DisplayCurrencyRolls != null )
                for( int i = 0; i < DisplayCurrencyRolls.Length; i++ )
                {
                    // Entries below 1 are skipped, so ranks without rolls print no line.
                    if( DisplayCurrencyRolls[i] < 1 )
                        continue;

                    if( i == 0 )
                        sb.Append( indent + "Random Currency Rolls: " + DisplayCurrencyRolls[i] + "\n" );
                    else
                        sb.Append( indent + "Rank " + i + " Currency Rolls: " + DisplayCurrencyRolls[i] + "\n" );
                }

            if( DisplayBonusRolls > 0 )
                sb.Append( indent + "Bonus Rolls: " + DisplayBonusRolls + "\n" );

            sb.Append( "Final Rolls:\n" );
            if( FinalCurrencyRolls != null )
                for( int i = 0; i < FinalCurrencyRolls.Length; i++ )
                {
                    if( FinalCurrencyRolls[i] < 1 )
                        continue;

                    if( i == 0 )
                        sb.Append( indent + "Random Currency Rolls: " + FinalCurrencyRolls[i] + "\n" );
                    else
                        sb.Append( indent + "Rank " + i + " Currency Rolls: " + FinalCurrencyRolls[i] + "\n" );
                }

            if( FinalHeroRolls > 0 )
                sb.Append( indent + "Hero Rolls: " + FinalHeroRolls + "\n" );
            if( FinalBattleTokenRolls > 0 )
                sb.Append( indent + "Battle Tokens: " + FinalBattleTokenRolls + "\n" );
            if( FinalGemsRolls > 0 )
                sb.Append( indent + "Gems Rolls: " + FinalGemsRolls + "\n" );

            PrintTotalRolls( sb );


            sb.Append( "Currencies:\n" );

            if( Currencies != null )
                for( int i = 0; i < Currencies.Length; i++ )
                {
                    if( Currencies[i] == null || Currencies[i].Count < 1 )
                        continue;

                    sb.Append( indent + "CurrencyRank: " + i + "\n" );
                    foreach( var val in Currencies[i] )
                    {
                        sb.Append( indent + indent + val.Print( game ) + "\n" );
                    }
                }

            // The hero token section needs both the choices and the quantity, and either one being
            // null skips it entirely.
            if( HeroTokenChoices != null && HeroTokenQuantity != null )
            {
                sb.Append( "\nHeroTokenQuantity: " + HeroTokenQuantity.MinQuantity + "-" + HeroTokenQuantity.MaxQuantity + "\n" );
                foreach( var val in HeroTokenChoices )
                {
                    sb.Append( indent + val.Print( game ) + "\n" );
                }
            }

            if( BattleTokenQuantity != null )
            {
                sb.Append( "\nBattle Tokens: " + BattleTokenQuantity.MinQuantity + "-" + BattleTokenQuantity.MaxQuantity +
                           "\n" );
            }

            if( GemQuantity != null )
            {
                sb.Append( "\nGems: " + GemQuantity.MinQuantity + "-" + GemQuantity.MaxQuantity + "\n" );
            }

            return sb.ToString();
        }
    }
}
