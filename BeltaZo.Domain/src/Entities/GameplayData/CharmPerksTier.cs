/*
 * Supplies fixed gameplay tables built in code: eleven charm perk tiers, four perk display records
 * and six charm type records. Each static Get method builds a new list on every call, so a caller
 * can change or sort its copy without affecting later callers. CharmPerkMetaData stores its perk
 * type as an int cast from Entities.Enums.PerkTypes, not as the Perk.PerkType values that Charm's
 * parser produces.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    public class CharmPerkTier
    {
        /// <summary>
        /// The table's last entry uses this as its Id, so Ids run from 0 to 10 and each Id equals
        /// its index in the returned list.
        /// </summary>
        public const int MaxPerkTier = 10;
        public const int NumPerks = 3;
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public float Stars { get; set; }
        [ProtoMember(3)]
        public float CharmChance { get; set; }
        [ProtoMember(4)]
        public float ExpChance { get; set; }
        [ProtoMember(5)]
        public int AddExpAmount { get; set; }
        [ProtoMember(6)]
        public float MultExpAmount { get; set; }
        [ProtoMember(7)]
        public string QualityName { get; set; }

        /// <summary>
        /// Stars rise by 0.5 per tier from tier 1 and reach 5 at MaxPerkTier. Tiers 0 and 1 both
        /// have 0.5 stars and the name "Tiny", but tier 0 has zero charm and experience chance. For
        /// example, tier 7 gives 3.5 stars, AddExpAmount 1000 and MultExpAmount 0.45.
        /// </summary>
        public static List<CharmPerkTier> GetCharmPerkTiers()
        {
            var charmTypeList = new List<CharmPerkTier>
            {
                new CharmPerkTier { Id = 0, Stars=0.5f, CharmChance=0, ExpChance=0, AddExpAmount=1, MultExpAmount=0.05f, QualityName="Tiny" },
                new CharmPerkTier { Id = 1, Stars=0.5f, CharmChance=1, ExpChance=1, AddExpAmount=50, MultExpAmount=0.05f, QualityName="Tiny" },
                new CharmPerkTier { Id = 2, Stars=1f, CharmChance=2, ExpChance=1, AddExpAmount=100, MultExpAmount=0.10f, QualityName="Very Small" },
                new CharmPerkTier { Id = 3, Stars=1.5f, CharmChance=3, ExpChance=1, AddExpAmount=200, MultExpAmount=0.15f, QualityName="Small" },
                new CharmPerkTier { Id = 4, Stars=2f, CharmChance=4, ExpChance=2, AddExpAmount=300, MultExpAmount=0.20f, QualityName="Fair" },
                new CharmPerkTier { Id = 5, Stars=2.5f, CharmChance=5, ExpChance=2, AddExpAmount=400, MultExpAmount=0.25f, QualityName="Medium" },
                new CharmPerkTier { Id = 6, Stars=3f, CharmChance=6, ExpChance=2, AddExpAmount=500, MultExpAmount=0.35f, QualityName="Above Average" },
                new CharmPerkTier { Id = 7, Stars=3.5f, CharmChance=8, ExpChance=3, AddExpAmount=1000, MultExpAmount=0.45f, QualityName="Good" },
                new CharmPerkTier { Id = 8, Stars=4f, CharmChance=10, ExpChance=3, AddExpAmount=2500, MultExpAmount=0.60f, QualityName="Very Good" },
                new CharmPerkTier { Id = 9, Stars=4.5f, CharmChance=12, ExpChance=3, AddExpAmount=5000, MultExpAmount=1.00f, QualityName="Excellent" },
                new CharmPerkTier { Id = MaxPerkTier, Stars=5f, CharmChance=14, ExpChance=4, AddExpAmount=10000, MultExpAmount=2.00f, QualityName="Max" }
            };
            return charmTypeList;
        }
    }

    /// <summary>
    /// Display data for one perk type: name, description, quality and icon sprite name.
    /// </summary>
    public class CharmPerkMetaData
    {
        public int PerkType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Quality { get; set; }
        public string IconName { get; set; }

        /// <summary>
        /// Returns four entries, with each perk type cast to int so it compares with the integer
        /// PerkType property. Whole charms have Quality 1 and the other three have 0. Perk types
        /// not listed have no entry, so a lookup by PerkType can come back empty.
        /// </summary>
        public static List<CharmPerkMetaData> GetPerksList()
        {
            var perkDataList = new List<CharmPerkMetaData>
            {
                new CharmPerkMetaData()
                {
                    PerkType = (int)Entities.Enums.PerkTypes.AdditiveExperienceBonus,
                    Name = "+XXX XP",
                    Description = "Gives you XXX bonus XP!",
                    Quality = 0,
                    IconName = "_0009_Icon_additionalXP"
                },
                new CharmPerkMetaData()
                {
                    PerkType = (int)Entities.Enums.PerkTypes.MultiplierExperience,
                    Name = "+XXX% XP",
                    Description = "Boosts the XP on your bet by XXX%!",
                    Quality = 0,
                    IconName = "_0006_Icon_multiplierXP"
                },
                new CharmPerkMetaData()
                {
                    PerkType = (int)Entities.Enums.PerkTypes.CharmPiece,
                    Name = "Charm Pieces",
                    Description = "XXX chance of finding a Charm Piece.",
                    Quality = 0,
                    IconName = "_0011_Icon_coinPieceSpot"
                },
                new CharmPerkMetaData()
                {
                    PerkType = (int)Entities.Enums.PerkTypes.Charm,
                    Name = "Whole Charms",
                    Description = "XXX chance of finding a Whole Charm.",
                    Quality = 1,
                    IconName = "_0007_Icon_coinWholeSpot"
                }
            };
            return perkDataList;
        }


    }
    /// <summary>
    /// Gives each charm type a base quality and a quality increase per item found.
    /// </summary>
    public class CharmTypeMetaData
    {
        public Entities.Enums.CharmType CharmTypeId { get; set; }
        public string Name { get; set; }
        public int Quality { get; set; }
        public float QualityIncreasePerItemFound { get; set; }

        /// <summary>
        /// Six entries cover Card, Golden, Pack, Special, VIP and Calendar, with qualities 0, 3, 2,
        /// 1, 1 and 4. CharmType.None, which Charm's table parse gives for unknown type text, has
        /// no entry. Only Pack and VIP increase per item found, by 0.5 and 1.
        /// </summary>
        public static List<CharmTypeMetaData> GetTypeList()
        {
            var charmTypeList = new List<CharmTypeMetaData>
            {
                new CharmTypeMetaData()
                {
                    CharmTypeId = Entities.Enums.CharmType.Card,
                    Name = "Card",
                    Quality = 0,
                    QualityIncreasePerItemFound = 0
                },
                new CharmTypeMetaData()
                {
                    CharmTypeId = Entities.Enums.CharmType.Golden,
                    Name = "Golden",
                    Quality = 3,
                    QualityIncreasePerItemFound = 0
                },
                new CharmTypeMetaData()
                {
                    CharmTypeId = Entities.Enums.CharmType.Pack,
                    Name = "Pack",
                    Quality = 2,
                    QualityIncreasePerItemFound = 0.5f
                },
                new CharmTypeMetaData()
                {
                    CharmTypeId = Entities.Enums.CharmType.Special,
                    Name = "Special",
                    Quality = 1,
                    QualityIncreasePerItemFound = 0
                },
                new CharmTypeMetaData()
                {
                    CharmTypeId = Entities.Enums.CharmType.VIP,
                    Name = "VIP",
                    Quality = 1,
                    QualityIncreasePerItemFound = 1
                },
                new CharmTypeMetaData()
                {
                    CharmTypeId = Entities.Enums.CharmType.Calendar,
                    Name = "Calendar",
                    Quality = 4,
                    QualityIncreasePerItemFound = 0
                }
            };
            return charmTypeList;
        }
    }

}
