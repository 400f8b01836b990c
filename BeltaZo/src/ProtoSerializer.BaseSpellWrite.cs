/*
 * Writes a BaseSpell to a protobuf stream with protobuf-net's ProtoWriter. A HeroSpell or
 * MonsterSpell first has its subtype data written as a nested, length-prefixed sub-item under
 * field 602 or 603. Any other type derived from BaseSpell throws. An exact BaseSpell writes no
 * sub-item. The base properties follow, each only when it differs from its default (zero, null,
 * false or the None member), so default values never appear in the output. The field numbers fix
 * the wire layout, so renumbering one changes how stored data is read.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
    /// <summary>
    /// The subtype sub-item is written before any base field. The base fields below are written for
    /// every accepted object, whatever its type.
    /// </summary>
    private static void Write(BeltaZo.Domain.Entities.Slotscraft.BaseSpell obj, ProtoWriter dest)
    {
        BeltaZo.Domain.Entities.Slotscraft.HeroSpell heroSpell =
            obj as BeltaZo.Domain.Entities.Slotscraft.HeroSpell;
        if (heroSpell != null)
        {
            // A nested message uses WireType.String (length-delimited). StartSubItem and
            // EndSubItem let the writer fill in the length prefix, and the token they share must
            // be closed in the same nesting order.
            ProtoWriter.WriteFieldHeader(602, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            // heroSpell is statically typed HeroSpell, so overload resolution binds this call to
            // the most specific Write overload for that type.
            Write(heroSpell, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        else
        {
            // This test runs only after the HeroSpell test fails.
            BeltaZo.Domain.Entities.Slotscraft.MonsterSpell monsterSpell =
                obj as BeltaZo.Domain.Entities.Slotscraft.MonsterSpell;
            if (monsterSpell != null)
            {
                ProtoWriter.WriteFieldHeader(603, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(null, dest);
                Write(monsterSpell, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            else if (obj.GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
            {
                // Reached only for a type derived from BaseSpell that is neither HeroSpell nor
                // MonsterSpell, nor derived from either. The `as` casts above also match their
                // subclasses.
                TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.BaseSpell),
                    obj.GetType());
            }
        }

        BeltaZo.Domain.Entities.Enums.SpellEffectType var__effecttype = obj.EffectType;
        // None is never written, so a reader that finds field 50 absent keeps the default.
        if (var__effecttype != BeltaZo.Domain.Entities.Enums.SpellEffectType.None)
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
            BeltaZo.Domain.Entities.Enums.SpellEffectType var__resValue__ = var__effecttype;
            // Only underlying values 0 through 20 are accepted. For example, a value of 21 goes to
            // ThrowEnumException instead of being written as an unknown number.
            if ((int)var__resValue__ >= 0 && (int)var__resValue__ <= 20)
            {
                ProtoWriter.WriteInt32((int)var__resValue__, dest);
            }
            else
            {
                ProtoWriter.ThrowEnumException(dest, var__resValue__);
            }
        }

        int var__resourceitemid = obj.EffectItemId;
        // Zero is the default and is left out. Negative ints are still written as Variant.
        if (var__resourceitemid != 0)
        {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__resourceitemid, dest);
        }

        double var__amount = obj.Amount;
        // Doubles are written as Fixed64, which is 8 bytes. Negative zero compares equal to 0D and
        // is omitted, while NaN is not equal to 0D and is written.
        if (var__amount != 0D)
        {
            ProtoWriter.WriteFieldHeader(52, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(var__amount, dest);
        }

        int var__duration = obj.Duration;
        if (var__duration != 0)
        {
            ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__duration, dest);
        }

        double var__chance = obj.Chance;
        if (var__chance != 0D)
        {
            ProtoWriter.WriteFieldHeader(54, WireType.Fixed64, dest);
            ProtoWriter.WriteDouble(var__chance, dest);
        }

        int var__damageelementtype = obj.DamageElementType;
        if (var__damageelementtype != 0)
        {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__damageelementtype, dest);
        }

        string var__name = obj.Name;
        // Only null skips the field. An empty string is non-null and is written as a zero-length
        // field 56.
        if (var__name != null)
        {
            ProtoWriter.WriteFieldHeader(56, WireType.String, dest);
            ProtoWriter.WriteString(var__name, dest);
        }

        int var__parentspell = obj.ParentSpellId;
        if (var__parentspell != 0)
        {
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__parentspell, dest);
        }

        BeltaZo.Domain.Entities.Enums.RewardType var__reward =
            obj.RewardType;
        // Unlike EffectType and the animation types, this enum goes out without a range check. Any
        // underlying value other than None is written as it is.
        if (var__reward != BeltaZo.Domain.Entities.Enums.RewardType.None)
        {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, dest);
            ProtoWriter.WriteInt32((int)var__reward, dest);
        }

        int var__rewarditemid = obj.RewardItemId;
        if (var__rewarditemid != 0)
        {
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__rewarditemid, dest);
        }

        // The local names here differ from the properties. Counts goes to field 70 and Payouts to
        // field 71.
        string var__reels = obj.Counts;
        if (var__reels != null)
        {
            ProtoWriter.WriteFieldHeader(70, WireType.String, dest);
            ProtoWriter.WriteString(var__reels, dest);
        }

        string var__table = obj.Payouts;
        if (var__table != null)
        {
            ProtoWriter.WriteFieldHeader(71, WireType.String, dest);
            ProtoWriter.WriteString(var__table, dest);
        }

        int var__manacost = obj.ManaCost;
        if (var__manacost != 0)
        {
            ProtoWriter.WriteFieldHeader(72, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__manacost, dest);
        }

        int var__multip = obj.Multiplier;
        if (var__multip != 0)
        {
            ProtoWriter.WriteFieldHeader(73, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__multip, dest);
        }

        BeltaZo.Domain.Entities.Enums.SlotsAnimationType var__winanim = obj.WinAnim;
        if (var__winanim != BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None)
        {
            ProtoWriter.WriteFieldHeader(74, WireType.Variant, dest);
            BeltaZo.Domain.Entities.Enums.SlotsAnimationType var__resValue__ = var__winanim;
            // Accepted values are 0 to 88 and 99 to 138. Anything in the gap, for example 95, or
            // beyond either end throws.
            if (((int)var__resValue__ >= 0 && (int)var__resValue__ <= 88) ||
                ((int)var__resValue__ >= 99 && (int)var__resValue__ <= 138))
            {
                ProtoWriter.WriteInt32((int)var__resValue__, dest);
            }
            else
            {
                ProtoWriter.ThrowEnumException(dest, var__resValue__);
            }
        }

        BeltaZo.Domain.Entities.Enums.SlotsAnimationType var__hitanim = obj.HitAnim;
        // HitAnim uses the same two ranges as WinAnim, under field 75.
        if (var__hitanim != BeltaZo.Domain.Entities.Enums.SlotsAnimationType.None)
        {
            ProtoWriter.WriteFieldHeader(75, WireType.Variant, dest);
            BeltaZo.Domain.Entities.Enums.SlotsAnimationType var__resValue__ = var__hitanim;
            if (((int)var__resValue__ >= 0 && (int)var__resValue__ <= 88) ||
                ((int)var__resValue__ >= 99 && (int)var__resValue__ <= 138))
            {
                ProtoWriter.WriteInt32((int)var__resValue__, dest);
            }
            else
            {
                ProtoWriter.ThrowEnumException(dest, var__resValue__);
            }
        }

        float var__hittime = obj.HitAnimTime;
        // Floats are written as Fixed32, which is 4 bytes, and each of the three timing fields is
        // omitted when it is exactly 0F.
        if (var__hittime != 0F)
        {
            ProtoWriter.WriteFieldHeader(76, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(var__hittime, dest);
        }

        float var__hitfirst = obj.HitFirstDelay;
        if (var__hitfirst != 0F)
        {
            ProtoWriter.WriteFieldHeader(77, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(var__hitfirst, dest);
        }

        float var__hitlater = obj.HitLaterDelay;
        if (var__hitlater != 0F)
        {
            ProtoWriter.WriteFieldHeader(78, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(var__hitlater, dest);
        }

        int var__heighty = obj.Height;
        // Height and Width are written as separate fields 79 and 80. Each is omitted on its own
        // when it is zero.
        if (var__heighty != 0)
        {
            ProtoWriter.WriteFieldHeader(79, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__heighty, dest);
        }

        int var__widthx = obj.Width;
        if (var__widthx != 0)
        {
            ProtoWriter.WriteFieldHeader(80, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__widthx, dest);
        }

        int var__stacksize = obj.StackSize;
        if (var__stacksize != 0)
        {
            ProtoWriter.WriteFieldHeader(81, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__stacksize, dest);
        }

        string var__extra = obj.Extra;
        if (var__extra != null)
        {
            ProtoWriter.WriteFieldHeader(82, WireType.String, dest);
            ProtoWriter.WriteString(var__extra, dest);
        }

        int var__enhant = obj.Enhancement;
        if (var__enhant != 0)
        {
            ProtoWriter.WriteFieldHeader(83, WireType.Variant, dest);
            ProtoWriter.WriteInt32(var__enhant, dest);
        }

        bool var__freespins = obj.FreeSpinsOnly;
        // Only true is written, because false is the default and is left out.
        if (var__freespins)
        {
            ProtoWriter.WriteFieldHeader(84, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(var__freespins, dest);
        }

        string var__icon = obj.Icon;
        if (var__icon != null)
        {
            ProtoWriter.WriteFieldHeader(85, WireType.String, dest);
            ProtoWriter.WriteString(var__icon, dest);
        }

        string var__description = obj.Description;
        if (var__description != null)
        {
            ProtoWriter.WriteFieldHeader(86, WireType.String, dest);
            // Description is the last field this method writes.
            ProtoWriter.WriteString(var__description, dest);
        }
    }
}
