public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one protobuf message into a SlotsBurstData and returns it. If obj is not null, each
    /// field found in the stream is written onto that instance, and each field missing from the
    /// stream keeps its current value, so the call merges rather than replaces. If obj is null, a
    /// new instance is made at the first field, or after the loop if there were no fields, so the
    /// result is never null. Field numbers 1 to 23 each map to one property. Any other number is
    /// skipped.
    /// </summary>
    static global::BeltaZo.Domain.Entities.Slots.SlotsBurstData Read(global::BeltaZo.Domain.Entities.Slots.SlotsBurstData obj, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the field number of the last tag read. The wire type from the same tag stays
        // inside the reader and decides how the next Read call decodes the payload.
        int fieldNumber;
        // ReadFieldHeader returns 0 when the message has no more fields, which ends the loop. A
        // tag packs the field number and wire type as (field << 3) | type. So 0x08 is field 1 as a
        // varint, and 0x15 is field 2 as a fixed 32-bit value. Fields may come in any order and
        // may repeat. A repeated field overwrites the property, so the last one wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Each case ends in continue, and the default ends in break, which leaves only the
            // switch. Both paths go back to the while condition and read the next tag.
            switch (fieldNumber)
            {
                // Field 1 fills BurstType. Every case repeats the same creation check, so the
                // instance exists before any property is set, whichever field comes first.
                case 1:
                    // Null here means the caller passed no instance and no earlier field has made
                    // one. Once the instance exists, later cases skip this block.
                    if (obj == null)
                    {
                        // Only the parameterless constructor is used. Any defaults it sets are
                        // what properties hold when their fields are missing from the stream.
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        // Registers the new instance with the reader as soon as it is made, before
                        // any of its fields are decoded. An instance passed in by the caller is
                        // not registered here.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Enums travel as plain int32 numbers, not names. Renaming a member is
                    // harmless, but changing the number behind a case changes what existing data
                    // decodes to. For example, the bytes 0x08 0x03 set BurstType to PRIZE_ON_THE_WAY.
                    var __value4 = reader.ReadInt32();
                    // This default is only a placeholder. Every path through the switch below
                    // either assigns a listed member or reaches ThrowEnumException, so BurstType
                    // is never given a number outside 0 to 6.
                    global::BeltaZo.Domain.Entities.Enums.SlotsBurstType __value5 = default;
                    // Each wire number is matched to a named member case by case, not cast, so
                    // only listed numbers can reach the property. For example, 0x08 0x04 gives
                    // Chance and 0x08 0x06 gives Trigger.
                    switch (__value4)
                    {
                        // An explicit 0 on the wire, sent as 0x08 0x00, is accepted and gives
                        // None. A stream that omits field 1 leaves BurstType as it was.
                        case 0:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.None;break;
                        case 1:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.PRIZE;break;
                        case 2:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.NO_PRIZE;break;
                        case 3:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.PRIZE_ON_THE_WAY;break;
                        case 4:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.Chance;break;
                        case 5:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.Symbol;break;
                        case 6:__value5 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstType.Trigger;break;
                        // Any number outside 0 to 6 ends the read here instead of being stored as
                        // a raw integer. A stream written with an extra burst kind therefore fails
                        // at this field.
                        default:reader.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SlotsBurstType), __value4);break;
                    }
                    // BurstType is set only after the number has matched a case. A rejected number
                    // never overwrites the value the property held before this field.
                    obj.BurstType = __value5;
                    continue;
                // Field 2 fills BurstChance from a 32-bit float. Its tag byte is 0x15: field 2,
                // wire type 5.
                case 2:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The float is four bytes, least significant first, after the tag. For
                    // example, 0x15 0x00 0x00 0x00 0x3F decodes to 0.5. No range is enforced, so a
                    // value above 1, a negative value or NaN is stored as it arrives.
                    var __value6 = reader.ReadSingle();
                    obj.BurstChance = __value6;
                    continue;
                // Field 3 fills LargeAnimation through a SlotsAnimationType table. Field 4 decodes
                // the same enum through its own separate copy of that table.
                case 3:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Values above 127 take two varint bytes, seven bits each, low bits first. For
                    // example, 0x18 0x8A 0x01 gives 10 + 1 × 128 = 138, which maps to
                    // OverlapTop_PunchExpand_3, the highest number this table accepts.
                    var __value7 = reader.ReadInt32();
                    global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType __value8 = default;
                    // Accepted numbers form two runs: 0 to 88 and 99 to 138, 129 values in all.
                    // The wire number, not the member's position in the enum, decides which member
                    // is chosen, so the cases must stay paired exactly as listed.
                    switch (__value7)
                    {
                        // An explicit 0 gives None, just like any other listed number. A stream
                        // with no field 3 instead leaves LargeAnimation unchanged.
                        case 0:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None;break;
                        case 1:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenKoi;break;
                        case 2:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChestOpen;break;
                        case 3:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenFlowerBonusSummon;break;
                        case 4:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WildCombine;break;
                        case 5:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CarIgnition;break;
                        case 6:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SpaceshipDiscover;break;
                        case 7:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ZeusLightning;break;
                        case 8:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AnubisAwaken;break;
                        case 9:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KraftWeapons;break;
                        case 10:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.StrikePlanes;break;
                        case 11:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OttomanPirateShip;break;
                        case 12:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.EnglishPirateShip;break;
                        case 13:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ExperimentGas;break;
                        case 14:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScientistCalls;break;
                        case 15:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MadScientistBonusSummon;break;
                        case 16:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PharaohScarab;break;
                        case 17:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SantaBonusSummon;break;
                        case 18:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GiftBox;break;
                        case 19:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SnowMan;break;
                        case 20:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LeprechaunBonusSummon;break;
                        case 21:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MusketBonusSummon;break;
                        case 22:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Hook;break;
                        case 23:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Cannon;break;
                        case 24:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseNewYearBonusSummon;break;
                        case 25:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel3;break;
                        case 26:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OniBonusSummon;break;
                        case 27:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bazooka;break;
                        case 28:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Godzilla;break;
                        case 29:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScopeBonusSummon;break;
                        case 30:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlackAkudama;break;
                        case 31:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PirateSeaFightArea;break;
                        case 32:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BombDropping;break;
                        case 33:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScientistBonusGas;break;
                        case 34:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScaredBird;break;
                        case 35:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Gold;break;
                        case 36:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ice;break;
                        case 37:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sand;break;
                        case 38:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Lanterns;break;
                        case 39:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusLanterns;break;
                        case 40:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AzkaabotHatFly;break;
                        case 41:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseTownSet;break;
                        case 42:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusTrain;break;
                        case 43:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Spider;break;
                        case 44:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusNavajoiOns;break;
                        case 45:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsVerticalRunningLights;break;
                        case 46:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Beer;break;
                        case 47:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bubbles;break;
                        case 48:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Clover;break;
                        case 49:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Gold1;break;
                        case 50:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Rain;break;
                        case 51:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Scales;break;
                        case 52:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Wheel;break;
                        case 53:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sheep;break;
                        case 54:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Clover1;break;
                        case 55:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BikeParticle;break;
                        case 56:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusAreaBurningFire;break;
                        case 57:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FireBonusMultiplierWheel;break;
                        case 58:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GrandPrizeLights;break;
                        case 59:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Whirlwind;break;
                        case 60:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Parrot;break;
                        case 61:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bs;break;
                        case 62:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CannonBonus;break;
                        case 63:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChainBonus;break;
                        case 64:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Explosion;break;
                        case 65:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ship3Bonus;break;
                        case 66:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Shipbulbs;break;
                        case 67:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WheelBonus;break;
                        case 68:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScientistInflate;break;
                        case 69:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChestOpen2;break;
                        case 70:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GasBonus;break;
                        case 71:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ActionBonus;break;
                        case 72:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseWintownBonusTransition;break;
                        case 73:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenTokin;break;
                        case 74:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsOpen;break;
                        case 75:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsBonusMultipliers;break;
                        case 76:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsBonusDream;break;
                        case 77:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusbananaTransfondo;break;
                        case 78:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusReelsExplosion;break;
                        case 79:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusReelsMultiplierIdentifier;break;
                        case 80:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sharkfin;break;
                        case 81:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bike;break;
                        case 82:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ClubHouse;break;
                        case 83:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ClubHouseLogo;break;
                        case 84:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Line;break;
                        case 85:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ShipFiring;break;
                        case 86:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Shipsway;break;
                        case 87:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Beer1;break;
                        case 88:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.VoidSymbols;break;
                        // Numbering starts again at 99 after VoidSymbols at 88. For example, 0x18
                        // 0x63 gives GoldenFlowerBonusSummonToSymbol.
                        case 99:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenFlowerBonusSummonToSymbol;break;
                        case 100:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SantaBonusSummonToSymbol;break;
                        case 101:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LeprechaunBonusSummonToSymbol;break;
                        case 102:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MusketBonusSummonToSymbol;break;
                        case 103:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseNewYearBonusSummonToSymbol;break;
                        case 104:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OniBonusSummonToSymbol;break;
                        case 105:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScopeBonusSummonToSymbol;break;
                        case 106:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummon;break;
                        case 107:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonToSymbol;break;
                        case 108:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonChaos;break;
                        case 109:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonChaosToSymbol;break;
                        case 110:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonHolyWild;break;
                        case 111:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonHolyWildToSymbol;break;
                        case 112:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusChoice;break;
                        case 113:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusChoiceExtraInfo;break;
                        case 114:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraSlightSummon;break;
                        case 115:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChestOpenPlusPickingBonus;break;
                        case 116:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraStrongSummon;break;
                        case 117:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Beer1Change;break;
                        case 118:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraSlightSummonChanges;break;
                        case 119:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WheelBonusChangeMin;break;
                        case 120:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReese;break;
                        case 121:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseWithPerfectSymbols;break;
                        case 122:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorRed;break;
                        case 123:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorOrange;break;
                        case 124:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorYellow;break;
                        case 125:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorGreen;break;
                        case 126:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorCyan;break;
                        case 127:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorBlue;break;
                        case 128:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorPurple;break;
                        case 129:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseSplash;break;
                        case 130:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsUpgrade;break;
                        case 131:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bonus_Reels_NavajoReels_SymbolTransitionA;break;
                        case 132:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusReelsIntro;break;
                        case 133:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WheelBonusUpgrade3;break;
                        case 134:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Generic_Low_1;break;
                        case 135:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurstingLarge_Cthulhu_Random_1;break;
                        case 136:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bursting_Cthulhu_Spawn_1;break;
                        case 137:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapAll_WildRotate_8;break;
                        case 138:__value8 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapTop_PunchExpand_3;break;
                        // Any number not listed is rejected here, including 89 to 98 and anything
                        // above 138, so LargeAnimation only ever holds a listed member.
                        default:reader.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType), __value7);break;
                    }
                    // LargeAnimation is written only once a listed member has been chosen. A
                    // rejected number leaves the property as it was before this field.
                    obj.LargeAnimation = __value8;
                    continue;
                // Field 4 fills SpawnAnimation. Its tag byte is 0x20: field 4, varint wire type.
                case 4:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // A negative int32 arrives as a ten-byte varint. This table has no negative
                    // case, so such a value always falls through to the default case below.
                    var __value9 = reader.ReadInt32();
                    global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType __value10 = default;
                    // This switch is a separate copy of the one for field 3. Both accept the same
                    // numbers as written, but a member added to only one switch is still rejected
                    // by the other until it is added there too.
                    switch (__value9)
                    {
                        case 0:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None;break;
                        case 1:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenKoi;break;
                        case 2:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChestOpen;break;
                        case 3:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenFlowerBonusSummon;break;
                        case 4:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WildCombine;break;
                        case 5:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CarIgnition;break;
                        case 6:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SpaceshipDiscover;break;
                        case 7:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ZeusLightning;break;
                        case 8:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AnubisAwaken;break;
                        case 9:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KraftWeapons;break;
                        case 10:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.StrikePlanes;break;
                        case 11:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OttomanPirateShip;break;
                        case 12:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.EnglishPirateShip;break;
                        case 13:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ExperimentGas;break;
                        case 14:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScientistCalls;break;
                        case 15:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MadScientistBonusSummon;break;
                        case 16:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PharaohScarab;break;
                        case 17:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SantaBonusSummon;break;
                        case 18:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GiftBox;break;
                        case 19:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SnowMan;break;
                        case 20:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LeprechaunBonusSummon;break;
                        case 21:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MusketBonusSummon;break;
                        case 22:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Hook;break;
                        case 23:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Cannon;break;
                        case 24:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseNewYearBonusSummon;break;
                        case 25:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FinalBossSlotsUpgradePowerLevel3;break;
                        case 26:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OniBonusSummon;break;
                        case 27:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bazooka;break;
                        case 28:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Godzilla;break;
                        case 29:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScopeBonusSummon;break;
                        case 30:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BlackAkudama;break;
                        case 31:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.PirateSeaFightArea;break;
                        case 32:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BombDropping;break;
                        case 33:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScientistBonusGas;break;
                        case 34:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScaredBird;break;
                        case 35:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Gold;break;
                        case 36:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ice;break;
                        case 37:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sand;break;
                        case 38:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Lanterns;break;
                        case 39:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusLanterns;break;
                        case 40:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.AzkaabotHatFly;break;
                        case 41:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseTownSet;break;
                        case 42:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusTrain;break;
                        case 43:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Spider;break;
                        case 44:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusNavajoiOns;break;
                        case 45:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsVerticalRunningLights;break;
                        case 46:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Beer;break;
                        case 47:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bubbles;break;
                        case 48:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Clover;break;
                        case 49:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Gold1;break;
                        case 50:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Rain;break;
                        case 51:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Scales;break;
                        case 52:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Wheel;break;
                        case 53:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sheep;break;
                        case 54:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Clover1;break;
                        case 55:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BikeParticle;break;
                        case 56:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusAreaBurningFire;break;
                        case 57:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.FireBonusMultiplierWheel;break;
                        case 58:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GrandPrizeLights;break;
                        case 59:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Whirlwind;break;
                        case 60:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Parrot;break;
                        case 61:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bs;break;
                        case 62:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.CannonBonus;break;
                        case 63:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChainBonus;break;
                        case 64:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Explosion;break;
                        case 65:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Ship3Bonus;break;
                        case 66:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Shipbulbs;break;
                        case 67:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WheelBonus;break;
                        case 68:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScientistInflate;break;
                        case 69:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChestOpen2;break;
                        case 70:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GasBonus;break;
                        case 71:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ActionBonus;break;
                        case 72:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseWintownBonusTransition;break;
                        case 73:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenTokin;break;
                        case 74:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsOpen;break;
                        case 75:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsBonusMultipliers;break;
                        case 76:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsBonusDream;break;
                        case 77:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusbananaTransfondo;break;
                        case 78:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusReelsExplosion;break;
                        case 79:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusReelsMultiplierIdentifier;break;
                        case 80:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Sharkfin;break;
                        case 81:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bike;break;
                        case 82:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ClubHouse;break;
                        case 83:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ClubHouseLogo;break;
                        case 84:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Line;break;
                        case 85:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ShipFiring;break;
                        case 86:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Shipsway;break;
                        case 87:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Beer1;break;
                        case 88:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.VoidSymbols;break;
                        // After 88, the next number accepted here is 99. So 0x20 0x59, which is
                        // 89, falls to the default case, while 0x20 0x63 gives
                        // GoldenFlowerBonusSummonToSymbol.
                        case 99:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.GoldenFlowerBonusSummonToSymbol;break;
                        case 100:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.SantaBonusSummonToSymbol;break;
                        case 101:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.LeprechaunBonusSummonToSymbol;break;
                        case 102:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.MusketBonusSummonToSymbol;break;
                        case 103:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChineseNewYearBonusSummonToSymbol;break;
                        case 104:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OniBonusSummonToSymbol;break;
                        case 105:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ScopeBonusSummonToSymbol;break;
                        case 106:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummon;break;
                        case 107:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonToSymbol;break;
                        case 108:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonChaos;break;
                        case 109:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonChaosToSymbol;break;
                        case 110:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonHolyWild;break;
                        case 111:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusSummonHolyWildToSymbol;break;
                        case 112:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusChoice;break;
                        case 113:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.KieliWorldBonusChoiceExtraInfo;break;
                        case 114:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraSlightSummon;break;
                        case 115:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.ChestOpenPlusPickingBonus;break;
                        case 116:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraStrongSummon;break;
                        case 117:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Beer1Change;break;
                        case 118:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraSlightSummonChanges;break;
                        case 119:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WheelBonusChangeMin;break;
                        case 120:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReese;break;
                        case 121:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseWithPerfectSymbols;break;
                        case 122:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorRed;break;
                        case 123:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorOrange;break;
                        case 124:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorYellow;break;
                        case 125:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorGreen;break;
                        case 126:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorCyan;break;
                        case 127:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorBlue;break;
                        case 128:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseColorPurple;break;
                        case 129:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.TranotheraRoadReeseSplash;break;
                        case 130:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.NavajoReelsUpgrade;break;
                        case 131:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bonus_Reels_NavajoReels_SymbolTransitionA;break;
                        case 132:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BonusReelsIntro;break;
                        case 133:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.WheelBonusUpgrade3;break;
                        case 134:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Generic_Low_1;break;
                        case 135:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.BurstingLarge_Cthulhu_Random_1;break;
                        case 136:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.Bursting_Cthulhu_Spawn_1;break;
                        case 137:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapAll_WildRotate_8;break;
                        case 138:__value10 = global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType.OverlapTop_PunchExpand_3;break;
                        // Rejected the same way as for field 3. The enum type and the raw number
                        // read from the stream are both passed along, so the failure names the
                        // value that did not match.
                        default:reader.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SlotsAnimationType), __value9);break;
                    }
                    // SpawnAnimation is set only after a listed member has been chosen.
                    // LargeAnimation and SpawnAnimation are decoded independently and can hold
                    // different members.
                    obj.SpawnAnimation = __value10;
                    continue;
                // Field 5 fills LargeAnimationPrefabName from a length-prefixed UTF-8 string. Its
                // tag byte is 0x2A: field 5, wire type 2.
                case 5:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The byte length comes first as a varint, then that many bytes. For example,
                    // 0x2A 0x03 0x61 0x62 0x63 reads the three-character string abc.
                    var __value11 = reader.ReadString();
                    // A null result is not written, so the property keeps its earlier value
                    // instead of being cleared.
                    if (__value11 != null)
                        obj.LargeAnimationPrefabName = __value11;
                    continue;
                // Field 6 fills SpawnAnimTime from a 32-bit float under tag 0x35: field 6, wire
                // type 5.
                case 6:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The time is not checked. Zero, negative or very large values are stored
                    // unchanged.
                    var __value12 = reader.ReadSingle();
                    obj.SpawnAnimTime = __value12;
                    continue;
                // Fields 7 and 8 carry the minimum and maximum wild spawn counts as separate
                // varints, under tags 0x38 and 0x40.
                case 7:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The two bounds are read independently and never compared here. So 0x38 0x05
                    // 0x40 0x02 sets the minimum to 5 and the maximum to 2, exactly as sent.
                    var __value13 = reader.ReadInt32();
                    obj.MinWildSpawnCount = __value13;
                    continue;
                case 8:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Either bound can be present without the other. A missing one keeps the value
                    // the instance already had.
                    var __value14 = reader.ReadInt32();
                    obj.MaxWildSpawnCount = __value14;
                    continue;
                // Fields 9 and 10 carry the wild multiplier range the same way, under tags 0x48
                // and 0x50.
                case 9:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // ReadInt32 accepts any 32-bit value, so a multiplier of 0 or less is stored
                    // as sent. For example, 0x48 0x00 sets MinWildMultiplier to 0.
                    var __value15 = reader.ReadInt32();
                    obj.MinWildMultiplier = __value15;
                    continue;
                case 10:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // As with the spawn counts, this value is not compared against
                    // MinWildMultiplier.
                    var __value16 = reader.ReadInt32();
                    obj.MaxWildMultiplier = __value16;
                    continue;
                // Field 11 fills SpawnSymbolId under tag 0x58.
                case 11:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // The id is stored as a bare number. Nothing here checks it against any list
                    // of symbols.
                    var __value17 = reader.ReadInt32();
                    obj.SpawnSymbolId = __value17;
                    continue;
                // Field 12 fills WildImproveChance, a 32-bit float under tag 0x65: field 12, wire
                // type 5.
                case 12:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Like BurstChance, this float is stored without any range check.
                    var __value18 = reader.ReadSingle();
                    obj.WildImproveChance = __value18;
                    continue;
                // Field 13 fills BurstPattern under tag 0x68.
                case 13:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    var __value19 = reader.ReadInt32();
                    // Only the numbers 0 to 9 are accepted for BurstPattern. Anything else is
                    // rejected below, as with the other enums.
                    global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern __value20 = default;
                    // The lowest number, 0, maps to TwoBurst, while None is 4. So 0x68 0x00 gives
                    // TwoBurst and 0x68 0x04 gives None. Keep each number paired with its member
                    // when editing this table.
                    switch (__value19)
                    {
                        case 0:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.TwoBurst;break;
                        case 1:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.FourBurst;break;
                        case 2:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.FourOneBurst;break;
                        case 3:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.ThreeBurst;break;
                        // Only 4 decodes to None here. A 0 on the wire does not.
                        case 4:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.None;break;
                        case 5:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.Random;break;
                        case 6:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.LeftToRight;break;
                        case 7:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.RightToLeft;break;
                        case 8:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.TopToBottom;break;
                        case 9:__value20 = global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern.BottomToTop;break;
                        // Numbers from 10 upward, and all negative numbers, are rejected the same
                        // way as the other enums.
                        default:reader.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SlotsBurstPattern), __value19);break;
                    }
                    // BurstPattern is written only after a member has been matched. A rejected
                    // number leaves it unchanged.
                    obj.BurstPattern = __value20;
                    continue;
                // Field 14 fills TriggerSymbolId under tag 0x70.
                case 14:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Stored as the raw number read. No lookup is done here.
                    var __value21 = reader.ReadInt32();
                    obj.TriggerSymbolId = __value21;
                    continue;
                // Field 15 fills BurstTypeName under tag 0x7A and is read the same way as field 5.
                case 15:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // This text is read separately from the BurstType enum in field 1. Nothing
                    // here checks that the two agree.
                    var __value22 = reader.ReadString();
                    // As with field 5, a null result leaves the earlier name in place.
                    if (__value22 != null)
                        obj.BurstTypeName = __value22;
                    continue;
                // From field 16 on, the tag no longer fits in one byte. 16 << 3 is 128, which is
                // written as the varint 0x80 0x01.
                case 16:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // For example, 0x80 0x01 0x03 sets StickySpins to 3. No bound is applied.
                    var __value23 = reader.ReadInt32();
                    obj.StickySpins = __value23;
                    continue;
                // Field 17 fills MatchTimes. 17 << 3 is 136, so the tag is 0x88 0x01: 8 plus 1 ×
                // 128.
                case 17:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Stored unchecked, as any 32-bit value.
                    var __value24 = reader.ReadInt32();
                    obj.MatchTimes = __value24;
                    continue;
                // Field 18 fills MatchSymbol under tag 0x90 0x01.
                case 18:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Like the other symbol fields, this is a plain int32 with no lookup.
                    var __value25 = reader.ReadInt32();
                    obj.MatchSymbol = __value25;
                    continue;
                // Field 19 fills AlreadyShown from a varint boolean under tag 0x98 0x01.
                case 19:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // 0x98 0x01 0x01 sets AlreadyShown to true, and 0x98 0x01 0x00 sets it to
                    // false. If the field is missing, the instance keeps the value it already had.
                    var __value26 = reader.ReadBoolean();
                    obj.AlreadyShown = __value26;
                    continue;
                // Field 20 fills SpawnFirstHitDelay, a float under tag 0xA5 0x01, since 20 << 3 |
                // 5 is 165.
                case 20:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Stored as read, with no range check.
                    var __value27 = reader.ReadSingle();
                    obj.SpawnFirstHitDelay = __value27;
                    continue;
                // Field 21 fills SpawnLaterHitDelay under tag 0xAD 0x01, since 21 << 3 | 5 is 173.
                case 21:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Read independently of field 20. Either delay can be present without the
                    // other.
                    var __value28 = reader.ReadSingle();
                    obj.SpawnLaterHitDelay = __value28;
                    continue;
                // Field 22 fills IsSpecialBurst under tag 0xB0 0x01.
                case 22:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Read and stored the same way as AlreadyShown.
                    var __value29 = reader.ReadBoolean();
                    obj.IsSpecialBurst = __value29;
                    continue;
                // Field 23 fills IsSpellBurst under tag 0xB8 0x01. It is the highest field number
                // this method maps to a property.
                case 23:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    var __value30 = reader.ReadBoolean();
                    obj.IsSpellBurst = __value30;
                    continue;
                // Any other field number ends up here. For example, field 24 has tag 0xC0 0x01.
                // The instance is still created, so a message made only of unknown fields still
                // returns a new object made at its first tag.
                default:
                    if (obj == null)
                    {
                        obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // SkipField uses the wire type from the last header to consume the whole
                    // payload, so the reader stays lined up on the next tag. The skipped data is
                    // dropped and not stored on the object.
                    reader.SkipField();
                    // This break leaves only the switch. The while loop then reads the next
                    // header.
                    break;
            }
        }
        // Reached once the loop ends. An empty message with a null obj still gets a new,
        // registered instance here, so the method never returns null.
        if (obj == null)
        {
            obj = new global::BeltaZo.Domain.Entities.Slots.SlotsBurstData();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        // Returns either the caller's instance, updated in place, or the instance created during
        // this call.
        return obj;
    }
}
