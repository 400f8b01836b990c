/*
 * Describes one scratch card type as serializable game data: board shape and number range, cost
 * and tier, charm and high-roller settings, RTP tuning values and reward tables. The constructor
 * sets non-zero defaults for the RTP scaling and split counts, and these stay in place for any
 * member the serialized data leaves out. The few methods read these fields. HasBonusSlotsReel
 * inspects BonusSpots. GetGoldenCharmId uses CardType through IsSlotsCard, plus
 * CurrentSlotsDatabaseId, to choose between a slot machine's charm and GoldenCharmId.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.UserData;
using BeltaZo.Domain.Entities.Slots;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [ProtoContract]
    public class ScratchCardData
    {

        [ProtoMember(1)]
        public const int InitialCharmPieceId = 0;
        [ProtoMember(3)]
        public const int HighRollerIdOffset = 10000;
        [ProtoMember(4)]
        public const int SlotMachineIdOffset = 20000;
        
        /// <summary>
        /// IsSlotsCard and IsWordsCard read this as its enum name, so renaming enum members changes
        /// how a card is classified.
        /// </summary>
        [ProtoMember(5)]
        public CardTypes CardType;
        [ProtoMember(6)]
        public bool IsActive;
        [ProtoMember(7)]
        public string Name;
        [ProtoMember(8)]
        public string FlashNameId;
        [ProtoMember(9)]
        public int CardTier;
        [ProtoMember(10)]
        public long CardCost;


        [ProtoMember(11)]
        public bool IsCosmic;

        [ProtoMember(12)]
        public int WinningNumbers;
        [ProtoMember(13)]
        public int ScratchSpots;
        [ProtoMember(14)]
        public bool RepeatNumbers;
        [ProtoMember(15)]
        public int BoardColumns;
        [ProtoMember(16)]
        public int BoardRows;
        [ProtoMember(17)]
        public int MinNumber;
        [ProtoMember(18)]
        public int MaxNumber;
        [ProtoMember(19)]
        public float CosmicChance;


        [ProtoMember(29)]
        public int CharmId;
        [ProtoMember(30)]
        public int GoldenCharmId;
        [ProtoMember(31)]
        public double GoldenCharmWinChance;

        [ProtoMember(32)]
        public int CharmGroupId;

        [ProtoMember(33)]
        public int HighRollerMinBetTier;
        [ProtoMember(34)]
        public int HighRollerCharmId;
        [ProtoMember(35)]
        public int HighRollerGoldenCharmId;
        [ProtoMember(36)]
        public string HighRollerCardPrefab;
        [ProtoMember(37)]
        public string HighRollerCosmicCardPrefab;
        [ProtoMember(38)]
        public int HighRollerRecipeIngredientId;
        [ProtoMember(39)]
        public string HighRollerName;
        
        [ProtoMember(40)]
        public double JackpotRTP;
        [ProtoMember(41)]
        public double JackpotWheelChance;

        [ProtoMember(42)]
        public SymbolPoolType SymbolPoolType;

        /// <summary>
        /// The constructor creates none of these lists, so each stays null unless it is set or
        /// filled from data; readers must check for null, as HasBonusSlotsReel does.
        /// </summary>
        [ProtoMember(43)]
        public List<RewardEntry> RewardEntries;
        [ProtoMember(44)]
        public List<RewardEntry> CosmicRewardTiers;
        [ProtoMember(45)]
        public List<RewardEntry> GoodRewardTiers;
        [ProtoMember(46)]
        public List<BonusSpot> BonusSpots;
        [ProtoMember(47)]
        public List<RewardEntry> ChestRewards;

        [ProtoMember(48)]
        public List<SlotsPayoutLine> PayoutLines;

        [ProtoMember(49)]
        public List<RewardEntry> MysteryBoxRewards;
        [ProtoMember(50)]
        public List<RewardEntry> CharmRewards;
        [ProtoMember(51)]
        public List<FillData> FillData;

        [ProtoMember(52)]
        public List<RewardEntry> HighLevelRewards;


        /// <summary>
        /// protobuf-net matches members by tag rather than by declaration order, so these
        /// properties tagged 66 to 76 can sit before the fields tagged 53 to 64; any new member
        /// needs a tag not used elsewhere in the class.
        /// </summary>
        [ProtoMember(66)]
        public double BaselineRTPScale
        {
            get;
            set;
        }

        [ProtoMember(67)]
        public double BaselineRTPIncrease
        {
            get;
            set;
        }

        [ProtoMember(68)]
        public double CosmicRTP
        {
            get;
            set;
        }

        [ProtoMember(69)]
        public double CosmicPrizeMult
        {
            get;
            set;
        }

        [ProtoMember(70)]
        public double CosmicTierRTPIncrease
        {
            get;
            set;
        }

        [ProtoMember(71)]
        public double CosmicExpMult
        {
            get;
            set;
        }

        [ProtoMember(72)]
        public double ScratchFrenzyRTP
        {
            get;
            set;
        }

        [ProtoMember(73)]
        public double ScratchFrenzyRTPPerCard
        {
            get;
            set;
        }

        [ProtoMember(74)]
        public double ChestGemRTP
        {
            get;
            set;
        }

        [ProtoMember(75)]
        public int MaxSplitCount
        {
            get;
            set;
        }

        [ProtoMember(76)]
        public int MinSplitCountDesired
        {
            get;
            set;
        }

        [ProtoMember(53)]
        public List<int> XpSpots;
        [ProtoMember(54)]
        public bool HasBonusSpot;
        [ProtoMember(55)]
        public int BonusSpotMax;
        [ProtoMember(56)]
        public int XpSpotsMin;
        [ProtoMember(57)]
        public int XpSpotsMax;
        [ProtoMember(58)]
        public int XpPerSpotMin;
        [ProtoMember(59)]
        public int XpPerSpotMax;
        [ProtoMember(60)]
        public bool HasChest;
        [ProtoMember(61)]
        public int ChestUnlockAmount;
        [ProtoMember(62)]
        public int ScratchEntrySpots;
        [ProtoMember(63)]
        public string CardPrefab;
        [ProtoMember(64)]
        public string CosmicCardPrefab;
        /// <summary>
        /// GetGoldenCharmId uses this to look up the current slot machine when CardType is a slots
        /// card.
        /// </summary>
        [ProtoMember(77)]
        public int CurrentSlotsDatabaseId;
        [ProtoMember(78)]
        public int MinBetTier
        {
            get;
            set;
        }
        [ProtoMember(79)]
        public string ChestPrefab
        {
            get;
            set;
        }
        [ProtoMember(80)]
        public string HighRollerChestPrefab
        {
            get;
            set;
        }

        /// <summary>
        /// protobuf-net runs this constructor before reading, so a member absent from the data
        /// keeps these defaults: BaselineRTPScale 1.0, CosmicPrizeMult 5, CosmicExpMult 1.0 and
        /// both split counts 1.
        /// </summary>
        public ScratchCardData()
        {
            BaselineRTPScale = 1.0;
            CosmicRTP = 0;
            CosmicPrizeMult = 5d;
            CosmicTierRTPIncrease = 0;
            BaselineRTPIncrease = 0;
            ChestGemRTP = 0;
            CosmicExpMult = 1.0;
            MaxSplitCount = 1;
            MinSplitCountDesired = 1;
        }

        public bool HasBonusSlotsReel()
        {
            // Looks only at the first bonus spot. True needs a non-null, non-empty BonusSpots
            // whose first entry has at least one reward, so a null list, an empty list or an empty
            // first spot each give false.
            return BonusSpots != null && BonusSpots.Count > 0 && BonusSpots[0].BonusSpotRewards != null &&
                   BonusSpots[0].BonusSpotRewards.Count > 0;
        }

        public int GetGoldenCharmId(Game game)
        {
            // game is dereferenced only on this branch, so it may be null for other cards but not
            // for slots cards.
            if (IsSlotsCard(CardType))
            {
                var currentSlot = game.GetSlotsByDatabaseId(CurrentSlotsDatabaseId);
                if (currentSlot != null)
                {
                    return currentSlot.CharmId;
                }
            }

            // Reached when the card is not a slots card or when no slot matches
            // CurrentSlotsDatabaseId.
            return GoldenCharmId;
        }

        public static bool IsWordsCard(CardTypes cardType)
        {
            // Requires Words after the first character: a name with Words at index 7 returns true,
            // while a name starting with Words gets index 0 and returns false.
            return cardType.ToString().IndexOf("Words") > 0;
        }

        public static bool IsSlotsCard(CardTypes cardType)
        {
            // Unlike IsWordsCard, this accepts Slots anywhere in the enum name, including at the
            // start.
            return (cardType.ToString().IndexOf("Slots") >= 0);
        }
    }
}
