/*
 * Holds one charm definition and fills it from a row of a two-dimensional string table, turning
 * text codes into enums and numbers. InitializeWithCSV reads fixed column positions for the
 * charm's type, ids, card type, item fields and three configurable perks, then rebuilds
 * CharmItem's perk list as a base perk followed by those three. ParsePerkType and
 * GetBoolFromString do the per-cell conversions. Initialize or the Charm(true) constructor gives
 * defaults, while the parameterless constructor leaves CharmItem null until something assigns it.
 * CharmPiece is a separate record for a piece of a charm, linked to it only by its CharmId value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class Charm
    {
        [ProtoMember(1)]
        public CharmType CharmType;
        [ProtoMember(2)]
        public CardTypes CardType;
        [ProtoMember(3)]
        public int CharmId;
        [ProtoMember(4)]
        public int NextCharmId;
        [ProtoMember(5)]
        public int PiecesToMakeCharm;
        [ProtoMember(6)]
        public int CharmsToUpgradeToNextLevel;
        [ProtoMember(7)]
        public string CharmNextLevelText;

        [ProtoMember(8)]
        public int ReplaceCharmId;

        [ProtoMember(9)]
        public int CharmGroupId;

        [ProtoMember(10)]
        public Item CharmItem;
        /// <summary>
        /// Passing true runs Initialize; passing false behaves like the parameterless constructor
        /// and leaves CharmItem null.
        /// </summary>
        public Charm(bool init)
        {
            if (init)
            {
                this.Initialize();
            }
        }

        public Charm()
        {
        }

        /// <summary>
        /// Resets type, ids, counts and next-level text and replaces CharmItem with a fresh
        /// Item(true); CardType, ReplaceCharmId and CharmGroupId keep whatever values they had.
        /// </summary>
        public void Initialize() 
        {
            CharmType = CharmType.None;
            CharmId = 0;
            NextCharmId = 0;
            PiecesToMakeCharm = 0;
            CharmsToUpgradeToNextLevel = 0;
            CharmNextLevelText = "Next Level Text";
            CharmItem = new Item(true);
        }

        /// <summary>
        /// Integer division maps every four item levels to one star sprite: levels 0 to 3 give 1
        /// and the name "Star", levels 4 to 7 give 2 and "Star_t2", and level 9 gives 3 and
        /// "Star_t3". CharmItem must be non-null, or this throws a NullReferenceException.
        /// </summary>
        public string GetCharmLevelSpriteName()
        {
            int starSprite = (CharmItem.m_Level / 4) + 1;
            if(starSprite == 1)
                return "Star";
            return "Star_t"+starSprite;
        }

        /// <summary>
        /// Fills this charm from row index of csvData, reading column 0 first and column 56 last,
        /// so a row needs at least 57 columns or indexing throws. A negative index, or one at or
        /// past the row count, returns without changing anything. A malformed numeric cell makes
        /// Int32.Parse or Single.Parse throw partway through, and the fields set before it stay
        /// overwritten.
        /// </summary>
        public void InitializeWithCSV(string[,] csvData, int index)
        {
            if (csvData.GetLength(0) <= index)
            {
                return;
            }
            if (index < 0)
                return;

            // Matching is exact and case-sensitive, so "vip" or " card" becomes CharmType.None;
            // Golden and Calendar never come from this parse.
            switch (csvData[index,0])
            {
                case "special":
                    CharmType = CharmType.Special;
                    break;
                case "card":
                    CharmType = CharmType.Card;
                    break;
                case "VIP":
                    CharmType = CharmType.VIP;
                    break;
                case "pack":
                    CharmType = CharmType.Pack;
                    break;
                default:
                    CharmType = CharmType.None;
                    break;
            };

            CharmId = Int32.Parse(csvData[index, 1]);
            NextCharmId = Int32.Parse(csvData[index, 2]);

            if (CharmItem == null)
            {
                CharmItem = new Item(true);
            }

            CardTypes cardType = CardTypes.Unknown;
            // The cell is lowercased, trimmed and stripped of spaces before matching, so "
            // Blackjack Jokers " matches "blackjackjokers". Hyphens stay, so "Tic-Tac-Treasure"
            // matches, but "TicTac Treasure" becomes "tictactreasure" and stays Unknown.
            switch (csvData[index, 3].ToLower().Trim().Replace(" ", ""))
            {
                case "ruby3":
                    cardType = CardTypes.RubyMatchThree;
                    break;
                case "blackjackjokers":
                    cardType = CardTypes.BlackjackJokers;
                    break;
                case "tic-tac-treasure":
                    cardType = CardTypes.TicTacToe;
                    break;
                case "fruityfortunes":
                    cardType = CardTypes.FruityFortunes;
                    break;
                case "emerald5":
                    cardType = CardTypes.EmeraldMatchFive;
                    break;
                case "bingo":
                    cardType = CardTypes.Bingo;
                    break;
                case "tiki":
                    cardType = CardTypes.Tiki;
                    break;
                case "sneaky":
                    cardType = CardTypes.SneakyWords;
                    break;
                case "poker":
                    cardType = CardTypes.Poker;
                    break;
                case "deepsea":
                    cardType = CardTypes.DeepSea;
                    break;
                case "slots":
                    cardType = CardTypes.SlotsYesFreeSpins;
                    break;
                case "blackjackroyale":
                    cardType = CardTypes.BlackjackRoyale;
                    break;
                case "tictactwilight":
                    cardType = CardTypes.TicTacTwilight;
                    break;
                case "spooky":
                    cardType = CardTypes.SpookyWords;
                    break;
            }

            // CardType must be assigned before the perks below, because perks locked to the home
            // game copy it into m_PerkHomeCard.
            CardType = cardType;
            CharmItem.m_Level = Int32.Parse(csvData[index, 4]);
            CharmItem.m_PlayerLevelToUnlockCharm = Int32.Parse(csvData[index, 5]);
            PiecesToMakeCharm = Int32.Parse(csvData[index, 6]);
            CharmsToUpgradeToNextLevel = Int32.Parse(csvData[index, 7]);
            CharmItem.m_Name = csvData[index, 8];
            CharmItem.m_Description = csvData[index, 9];
            CharmItem.m_DisplayPrefab = csvData[index, 10];
            CharmItem.m_ScratchPrefab = csvData[index, 11];
            CharmItem.m_2dDisplayPrefab = csvData[index, 12];
            CharmNextLevelText = csvData[index, 13];
            // Clearing the existing list drops perks from an earlier load, so a call that
            // completes always leaves four perks: the base perk, then Perk1 to Perk3 in that
            // order.
            if (CharmItem.m_Perks != null)
            {
                CharmItem.m_Perks.Clear();
            }
            else
            {
                CharmItem.m_Perks = new List<Perk>();
            }

            // The base perk gets only a weight from column 17; its type and value stay as
            // Perk.Initialize leaves them.
            var BasePerk = new Perk(true);
            BasePerk.Initialize();
            BasePerk.m_PerkWeight = Int32.Parse(csvData[index, 17]);
            CharmItem.m_Perks.Add(BasePerk);

            // Perk1 reads columns 21 to 27 for type, value, weight, both locks, description and
            // level-up flag, then columns 43 to 45 for name, rating and icon. Perk2 uses the same
            // layout at 28 to 34 plus 46 to 48, and Perk3 at 35 to 41 plus 49 to 51.
            var Perk1 = new Perk(true);
            Perk1.Initialize();
            Perk1.m_Type = ParsePerkType(csvData[index, 21], cardType);
            // Invariant culture makes "1.5" parse as 1.5 whatever the machine's locale is.
            Perk1.m_Value = Single.Parse(csvData[index, 22], CultureInfo.InvariantCulture);
            Perk1.m_PerkWeight = Int32.Parse(csvData[index, 23]);
            Perk1.m_PerkLockedOnCharm = GetBoolFromString(csvData[index, 24]);
            Perk1.m_PerkLockedToHomeGame = GetBoolFromString(csvData[index, 25]);
            Perk1.m_Description = csvData[index, 26];
            Perk1.m_CharmPerkIncreaseNextLevel = GetBoolFromString(csvData[index, 27]);
            if (Perk1.m_PerkLockedToHomeGame)
            {
                Perk1.m_PerkHomeCard = CardType;
            }
            Perk1.m_Name = csvData[index, 43];
            // TryParse does not throw, so a blank or non-numeric rating leaves m_PerkRating at 0;
            // AllowThousands lets "1,250" read as 1250.
            Single.TryParse(csvData[index, 44], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Perk1.m_PerkRating);
            Perk1.m_PerkIcon = csvData[index, 45];
            CharmItem.m_Perks.Add(Perk1);

            var Perk2 = new Perk(true);
            Perk2.Initialize();
            Perk2.m_Type = ParsePerkType(csvData[index, 28], cardType);
            Perk2.m_Value = Single.Parse(csvData[index, 29], CultureInfo.InvariantCulture);
            Perk2.m_PerkWeight = Int32.Parse(csvData[index, 30]);
            Perk2.m_PerkLockedOnCharm = GetBoolFromString(csvData[index, 31]);
            Perk2.m_PerkLockedToHomeGame = GetBoolFromString(csvData[index, 32]);
            if (Perk2.m_PerkLockedToHomeGame)
            {
                Perk2.m_PerkHomeCard = CardType;
            }
            Perk2.m_Description = csvData[index, 33];
            Perk2.m_CharmPerkIncreaseNextLevel = GetBoolFromString(csvData[index, 34]);
            Perk2.m_Name = csvData[index, 46];
            Single.TryParse(csvData[index, 47], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Perk2.m_PerkRating);
            Perk2.m_PerkIcon = csvData[index, 48];
            CharmItem.m_Perks.Add(Perk2);

            var Perk3 = new Perk(true);
            Perk3.Initialize();
            Perk3.m_Type = ParsePerkType(csvData[index, 35], cardType);
            Perk3.m_Value = Single.Parse(csvData[index, 36], CultureInfo.InvariantCulture);
            Perk3.m_PerkWeight = Int32.Parse(csvData[index, 37]);
            Perk3.m_PerkLockedOnCharm = GetBoolFromString(csvData[index, 38]);
            Perk3.m_PerkLockedToHomeGame = GetBoolFromString(csvData[index, 39]);
            if (Perk3.m_PerkLockedToHomeGame)
            {
                Perk3.m_PerkHomeCard = CardType;
            }
            Perk3.m_Description = csvData[index, 40];
            Perk3.m_CharmPerkIncreaseNextLevel = GetBoolFromString(csvData[index, 41]);
            // Column 42 sits between Perk3's level-up flag and Perk1's name, but it fills the
            // item's card loot prefab, not a perk field.
            CharmItem.m_CardLootPrefab = csvData[index, 42];

            Perk3.m_Name = csvData[index, 49];
            Single.TryParse(csvData[index, 50], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Perk3.m_PerkRating);
            Perk3.m_PerkIcon = csvData[index, 51];
            CharmItem.m_Perks.Add(Perk3);

            ReplaceCharmId = Int32.Parse(csvData[index, 52]);
            CharmGroupId = Int32.Parse(csvData[index, 56]);
        }

        /// <summary>
        /// Only the exact text "TRUE" gives true; "true", "True", an empty cell and null all give
        /// false.
        /// </summary>
        private bool GetBoolFromString(string s) 
        {
            if (s == "TRUE")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches a perk code exactly and case-sensitively; any code not listed gives
        /// PerkTypeNull.
        /// </summary>
        private Perk.PerkType ParsePerkType(string s, CardTypes cardType) 
        {
            switch (s)
            {
                case "null": 
                    return Perk.PerkType.PerkTypeNull;
                case "additionalXP": 
                    return Perk.PerkType.AdditiveExperienceBonus;
                case "multiplierXP":
                    return Perk.PerkType.MultiplierExperience;
                case "coinPieceSpot":
                    return Perk.PerkType.CharmPiece;
                case "coinWholeSpot":
                    return Perk.PerkType.Charm;
                case "luck":
                    return Perk.PerkType.LuckyCoinType1;
                case "onFire":
                    return Perk.PerkType.BonusOnFireXCards;
                // The gem perk depends on the charm's card type. Ruby, emerald and tiki cards each
                // get their own gem perk, and any other card type breaks out of the switch to
                // PerkTypeNull.
                case "additionalGems":
                    if (cardType == CardTypes.RubyMatchThree)
                    {
                        return Perk.PerkType.AdditionalRubyGems;
                    }
                    else if (cardType == CardTypes.EmeraldMatchFive)
                    {
                        return Perk.PerkType.AdditionalEmeraldGems;
                    }
                    else if (cardType == CardTypes.Tiki)
                    {
                        return Perk.PerkType.AdditionalTikiGems;
                    }
                    break;
                case "additionalPayout":
                    return Perk.PerkType.AdditiveCreditsBonus;
                case "multiplierPayout":
                    return Perk.PerkType.MultiplierCredits;
                case "keyNumberMatchWild":
                    return Perk.PerkType.KeyNumberMatchWild;
                case "mysteryBoxSpot":
                    return Perk.PerkType.MysteryBox;
                case "increaseBonusGameFind":
                    return Perk.PerkType.BonusGame;
            }
            return Perk.PerkType.PerkTypeNull;
        }

    }

    /// <summary>
    /// One piece of a charm: CharmId gives the charm it builds, PiecesForCharm is a count, and the
    /// strings name display assets.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class CharmPiece
    {
        [ProtoMember(1)]
        public int CharmPieceId;
        [ProtoMember(2)]
        public int CharmId;
        [ProtoMember(3)]
        public int PiecesForCharm;
        [ProtoMember(4)]
        public string PieceAtlas;
        [ProtoMember(5)]
        public string PieceSprite;
        [ProtoMember(6)]
        public string PiecePrefab;
        [ProtoMember(7)]
        public string PieceLootPrefab;
        [ProtoMember(8)]
        public string PiecePerkPrefab;
        [ProtoMember(9)]
        public string PieceCombinePrefab;
    }
}
