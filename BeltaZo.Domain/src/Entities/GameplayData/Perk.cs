/*
 * Holds one perk's settings, such as weight, locks, home card, display text, rating, type and
 * value, as a record serializable through .NET binary serialization and protobuf-net. The nested
 * PerkType enum defines 24 base values, 0 to 23, and two further sets of names that reuse those
 * same numbers in order. Clone copies most settings from another perk into an existing one, and
 * GetCharmBonusIconNameByType turns a type into an icon name.
 */
using System;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class Perk
    {
        /// <summary>
        /// Because aliases share numbers, a stored type is just an integer. For example, eCashDrop,
        /// GiftCapacity and PercentageExperienceBonus are all 3 and cannot be told apart, and
        /// ToString on such a value may return any of its names.
        /// </summary>
        public enum PerkType
        {
            /// <summary>
            /// UNKNOWN is 0, so it is the m_Type of any Perk whose type was never set.
            /// </summary>
            UNKNOWN,
            PerkTypeNull,
            UNUSED01,
            PercentageExperienceBonus,
            AdditiveExperienceBonus,
            AdditionalRubyGems,
            CharmPiece,
            MultiplierCredits,
            KeyNumberMatchWild,
            BonusOnFireXCards,
            UNUSED02,
            MysteryBox,
            Charm,
            MultiplierRubyGems,
            MultiplierExperience,
            AdditiveCreditsBonus,
            BonusGame,
            LuckyCoinType1,
            LuckyCoinType2,
            AdditionalEmeraldGems,
            MultiplierEmeraldGems,
            AdditionalTikiGems,
            PromoMysteryBox,
            /// <summary>
            /// MAXIMUM is 23. Inserting or reordering names above it shifts every later number,
            /// which changes how previously stored integers are read.
            /// </summary>
            MAXIMUM,
            // Names the serializer uses for the same values.
            eBagAnimSlotCashout = UNKNOWN,
            eBonusSpin = PerkTypeNull,
            eCardSupport = UNUSED01,
            eCashDrop = PercentageExperienceBonus,
            eCashSave = AdditiveExperienceBonus,
            eCharmIncreaseTimer = AdditionalRubyGems,
            eCharmScore = CharmPiece,
            eCoinFlip = MultiplierCredits,
            eCollectHomeCard = KeyNumberMatchWild,
            eFreeSpin = BonusOnFireXCards,
            eIncreaseInsurance = UNUSED02,
            eIncreaseStampPickGame = MysteryBox,
            eLuck = Charm,
            eLuckChuck = MultiplierRubyGems,
            eLuckThief = MultiplierExperience,
            eRerollsInPicking = AdditiveCreditsBonus,
            eRerollsInScratch = BonusGame,
            eRerollsInSpinning = LuckyCoinType1,
            eRerollsInStamping = LuckyCoinType2,
            eResetStampPickCard = AdditionalEmeraldGems,
            eRiggerPin = MultiplierEmeraldGems,
            eShortcutBagCash = AdditionalTikiGems,
            eStampCount = PromoMysteryBox,
            eStampProgress = MAXIMUM,
            /// <summary>
            /// A second set of 24 names maps onto the base values in the same order, from
            /// GiftsFromFriend at 0 to MoreWildSymbols at 23.
            /// </summary>
            GiftsFromFriend = UNKNOWN,
            GiftsRequestFromFriend = PerkTypeNull,
            GiftChance = UNUSED01,
            GiftCapacity = PercentageExperienceBonus,
            ReelAdder = AdditiveExperienceBonus,
            MoreTb = AdditionalRubyGems,
            FasterBB = CharmPiece,
            PlusTimeBB = MultiplierCredits,
            TreasureChest = KeyNumberMatchWild,
            PlusCoins = BonusOnFireXCards,
            ExtraCoinsVegas = UNUSED02,
            FreeSpinsVegas = MysteryBox,
            ScatterVegas = Charm,
            WheelDouble = MultiplierRubyGems,
            WheelLaser = MultiplierExperience,
            WheelLucky = AdditiveCreditsBonus,
            WheelX2 = BonusGame,
            ExtraCoinsSlots = LuckyCoinType1,
            ExtraCoinsTour = LuckyCoinType2,
            ExtraCoinsQuest = AdditionalEmeraldGems,
            ExtraCoinsBattlePass = MultiplierEmeraldGems,
            PlusTimeTournament = AdditionalTikiGems,
            ExtraCoinsPrivateRoom = PromoMysteryBox,
            MoreWildSymbols = MAXIMUM,
        }

        //******************* PERK RELATED VALUES *************************

        [ProtoMember(1)]
        public Int32 m_PerkWeight;
        [ProtoMember(2)]
        public Boolean m_PerkLockedOnCharm;
        [ProtoMember(3)]
        public Boolean m_PerkLockedToHomeGame;
        [ProtoMember(4)]
        public CardTypes m_PerkHomeCard;

        [ProtoMember(5)]
        public String m_Name;
        [ProtoMember(6)]
        public String m_Description;
        [ProtoMember(7)]
        public String m_PerkIcon;
        // What rating is the perk (COMMON, RARE, EPIC, LEGENDARY, ETC...)
        [ProtoMember(8)]
        public float m_PerkRating;

        [ProtoMember(9)]
        public PerkType m_Type;
        [ProtoMember(10)]
        public float m_Value;

        [ProtoMember(11)]
        public Boolean m_CharmPerkIncreaseNextLevel;

        //============================================================
        //                    CONSTRUCTORS
        //============================================================

        public Perk( bool init )
        {
            // Initialize is the only setup step; with false, every field keeps its default, such
            // as null strings and the UNKNOWN type.
            if( init )
            {
                Initialize();
            }
        }

        public Perk()
        {
            // DO NOTHING BUT NEEDED FOR PROTOBUF
        }

        public void Initialize()
        {
            return;
        }

        // Copies the values of another Perk object
        public void Clone( Perk perk )
        {
            // A null source leaves this perk unchanged.
            if( perk == null )
            {
                return;
            }

            // m_Name, m_PerkIcon and m_PerkRating are not copied, so they keep whatever this perk
            // already held.
            m_PerkWeight = perk.m_PerkWeight;
            m_PerkLockedOnCharm = perk.m_PerkLockedOnCharm;
            m_PerkLockedToHomeGame = perk.m_PerkLockedToHomeGame;
            m_PerkHomeCard = perk.m_PerkHomeCard;

            // A null source description leaves the current description in place rather than
            // clearing it; otherwise string.Copy gives this perk its own string instance with the
            // same text.
            if( perk.m_Description != null )
            {
                m_Description = string.Copy( perk.m_Description );
            }

            m_Type = perk.m_Type;
            m_Value = perk.m_Value;

            m_CharmPerkIncreaseNextLevel = perk.m_CharmPerkIncreaseNextLevel;
        }

        /// <summary>
        /// Case labels compare numbers, so an alias such as eCashDrop hits the
        /// PercentageExperienceBonus case. The three gem types share one name, and any unlisted
        /// type, UNKNOWN included, gets the same name as PercentageExperienceBonus.
        /// </summary>
        public static String GetCharmBonusIconNameByType( PerkType perkType )
        {
            switch( perkType )
            {
                case PerkType.PercentageExperienceBonus:
                    return "_0006_Icon_multiplierXP";
                case PerkType.AdditiveExperienceBonus:
                    return "_0009_Icon_additionalXP";
                case PerkType.AdditionalRubyGems:
                case PerkType.AdditionalEmeraldGems:
                case PerkType.AdditionalTikiGems:
                    return "_0002_Icon_additionalGems";
                case PerkType.CharmPiece:
                    return "_0011_Icon_coinPieceSpot";
                case PerkType.MultiplierCredits:
                    return "_0005_Icon_multiplierPayout";
                case PerkType.KeyNumberMatchWild:
                    return "_0012_Icon_NumberMatchWild";
            }
            return "_0006_Icon_multiplierXP";
        }
    }

    
}
