/*
 * Rebuilds a BaseSpell, or one of its HeroSpell and MonsterSpell subtypes, from a protobuf stream.
 * It does this as one static Read overload of the partial ProtoSerializer model. It loops over
 * field headers and maps each field number to one property. The object is created lazily on the
 * first field, so a caller-supplied instance is filled in place and a subtype field can still
 * decide the concrete type. Fields 602 and 603 open nested messages that go to the HeroSpell and
 * MonsterSpell Read overloads, after any base fields already read are carried onto a new subtype
 * instance. Checked enum fields throw through the reader on unknown numbers, unknown field numbers
 * are skipped, and a non-null spell is returned whenever no exception is thrown.
 */
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS0618, CS3021, IDE1006
public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Takes the instance to fill, or null to have one created, and returns the spell that ends up
    /// holding the data. The returned object can differ from the one passed in when a subtype field
    /// forces a HeroSpell or MonsterSpell. The reader must be positioned at the first field of the
    /// spell's message, and the method returns once that message or sub-item runs out of fields.
    /// </summary>
    private static BeltaZo.Domain.Entities.Slotscraft.BaseSpell Read(BeltaZo.Domain.Entities.Slotscraft.BaseSpell value, ProtoBuf.ProtoReader source)
    {
        // Holds the current field tag between the header read and the switch; it is only
        // meaningful while it is positive.
        int fieldNumber;
        // ReadFieldHeader yields 0 once the current message or sub-item has no more fields, which
        // ends the loop. Any positive number is a field tag, and its wire type must suit the Read
        // call made for it below.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Fields 50 to 59 and 70 to 86 belong to BaseSpell itself. Fields 602 and 603 carry
            // the HeroSpell and MonsterSpell parts, and everything else falls through to the
            // default case.
            switch (fieldNumber)
            {
                case 50:
                    // Every field case repeats this guard: the spell is created only when the
                    // first field arrives, and NoteObject registers it with the reader at once so
                    // that reference tracking sees the same instance the later fields fill.
                    if(value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // The effect type arrives as a plain Int32 and becomes an enum only through
                    // the explicit cases below, so the stored value is always one of the listed
                    // members.
                    int read_EffectType = source.ReadInt32();
                    // Exactly 21 members are accepted, from AttackEvaded through HealPassive, and
                    // each case turns its number back into that member before assigning it. A
                    // member added to SpellEffectType without a matching case here makes reading
                    // it throw.
                    switch(read_EffectType)
            	    {
                	    // Case labels compare against each member's numeric value, so renumbering
                	    // a member changes which wire number selects it.
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.AttackEvaded:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var0 = BeltaZo.Domain.Entities.Enums.SpellEffectType.AttackEvaded;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var0;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.AttackMiss:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var1 = BeltaZo.Domain.Entities.Enums.SpellEffectType.AttackMiss;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var1;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.AutoAttack:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var2 = BeltaZo.Domain.Entities.Enums.SpellEffectType.AutoAttack;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var2;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddAttSpeed:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var3 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddAttSpeed;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var3;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddDef:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var4 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddDef;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var4;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddDmg:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var5 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddDmg;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var5;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddHp:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var6 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddHp;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var6;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddMp:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var7 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddMp;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var7;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddMpRegen:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var8 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddMpRegen;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var8;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddRegen:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var9 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddRegen;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var9;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddSplash:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var10 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffAddSplash;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var10;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffPartyAddAtt:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var11 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffPartyAddAtt;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var11;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffPartyAddMp:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var12 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffPartyAddMp;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var12;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubAttSpeed:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var13 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubAttSpeed;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var13;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubDef:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var14 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubDef;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var14;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubMp:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var15 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubMp;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var15;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubMpRegen:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var16 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubMpRegen;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var16;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubRange:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var17 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubRange;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var17;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubSplash:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var18 = BeltaZo.Domain.Entities.Enums.SpellEffectType.BuffSubSplash;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var18;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.DamageEnvPassive:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var19 = BeltaZo.Domain.Entities.Enums.SpellEffectType.DamageEnvPassive;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var19;
                		    break;
                	    case (int)BeltaZo.Domain.Entities.Enums.SpellEffectType.HealPassive:
                		    BeltaZo.Domain.Entities.Enums.SpellEffectType EffectType_var20 = BeltaZo.Domain.Entities.Enums.SpellEffectType.HealPassive;
                		    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectType = EffectType_var20;
                		    break;
            	        // Any number no case lists goes to ThrowEnumException, so EffectType is
            	        // never set to an unnamed value by this path.
            	        default:
			                source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.SpellEffectType), read_EffectType);
                		    break;
                	}
                    // Leaves the outer field switch; the inner break only ended the switch over
                    // effect types.
                    break;
                case 51:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // EffectItemId is stored exactly as read, with no lookup or range check, and 0
                    // and negative numbers are kept like any other value.
                    var read_EffectItemId = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).EffectItemId = read_EffectItemId;
                    break;
                case 52:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // Amount and Chance, field 54, are read as doubles, so fractional values
                    // survive, unlike the integer fields around them.
                    var read_Amount = source.ReadDouble();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Amount = read_Amount;
                    break;
                case 53:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // Duration is a raw Int32 with no unit conversion or bounds applied while
                    // reading.
                    var read_Duration = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Duration = read_Duration;
                    break;
                case 54:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Chance = source.ReadDouble();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Chance = read_Chance;
                    break;
                case 55:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // DamageElementType is kept as a raw Int32 rather than an enum, so any number
                    // read is stored without validation.
                    var read_DamageElementType = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).DamageElementType = read_DamageElementType;
                    break;
                case 56:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // For the string fields Name, Counts, Payouts, Extra, Icon and Description, a
                    // null from ReadString leaves the value the instance already held instead of
                    // overwriting it.
                    var read_Name = source.ReadString();
                    if(read_Name != null)
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Name = read_Name;
                    break;
                case 57:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // ParentSpellId is stored as read; nothing here resolves it to another spell,
                    // so a missing parent is not detected while reading.
                    var read_ParentSpellId = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).ParentSpellId = read_ParentSpellId;
                    break;
                case 58:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // RewardType is cast straight from the Int32, without the checks used for
                    // EffectType and the animation fields, so a number with no named member is
                    // stored as is rather than rejected.
                    var read_RewardType = (BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).RewardType = read_RewardType;
                    break;
                case 59:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // RewardItemId is stored without checking it against RewardType; the two are
                    // independent fields on the wire.
                    var read_RewardItemId = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).RewardItemId = read_RewardItemId;
                    break;
                case 70:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // Counts and Payouts are held as strings exactly as read; nothing in this
                    // method parses or checks their contents.
                    var read_Counts = source.ReadString();
                    if(read_Counts != null)
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Counts = read_Counts;
                    break;
                case 71:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Payouts = source.ReadString();
                    if(read_Payouts != null)
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Payouts = read_Payouts;
                    break;
                case 72:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // ManaCost and Multiplier, field 73, are plain Int32 values, and 0 or
                    // negatives are accepted.
                    var read_ManaCost = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).ManaCost = read_ManaCost;
                    break;
                case 73:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Multiplier = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Multiplier = read_Multiplier;
                    break;
                case 74:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    int read_WinAnim = source.ReadInt32();
                    // Only animation codes 0 to 88 and 99 to 138 are accepted. Codes 89 to 98,
                    // negatives and anything above 138 throw instead of being stored. For example,
                    // 88 and 99 are read, while 90 throws. Keep these ranges in step with
                    // SlotsAnimationType when its values change.
                    if ((read_WinAnim >= 0 && read_WinAnim <= 88) || (read_WinAnim >= 99 && read_WinAnim <= 138))
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).WinAnim = (BeltaZo.Domain.Entities.Enums.SlotsAnimationType)read_WinAnim;
                    else
                        source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.SlotsAnimationType), read_WinAnim);
                    break;
                case 75:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // HitAnim uses the same accepted ranges as WinAnim in field 74, so the two
                    // checks have to change together.
                    int read_HitAnim = source.ReadInt32();
                    if ((read_HitAnim >= 0 && read_HitAnim <= 88) || (read_HitAnim >= 99 && read_HitAnim <= 138))
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).HitAnim = (BeltaZo.Domain.Entities.Enums.SlotsAnimationType)read_HitAnim;
                    else
                        source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.SlotsAnimationType), read_HitAnim);
                    break;
                case 76:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // The timing fields 76 to 78 are read as 32-bit floats, not as doubles like
                    // Amount and Chance.
                    var read_HitAnimTime = source.ReadSingle();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).HitAnimTime = read_HitAnimTime;
                    break;
                case 77:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_HitFirstDelay = source.ReadSingle();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).HitFirstDelay = read_HitFirstDelay;
                    break;
                case 78:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_HitLaterDelay = source.ReadSingle();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).HitLaterDelay = read_HitLaterDelay;
                    break;
                case 79:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // Height and Width, field 80, are stored as read with no check that they are
                    // positive.
                    var read_Height = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Height = read_Height;
                    break;
                case 80:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Width = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Width = read_Width;
                    break;
                case 81:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // StackSize and Enhancement, field 83, are taken as raw Int32 values with no
                    // limits enforced here.
                    var read_StackSize = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).StackSize = read_StackSize;
                    break;
                case 82:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Extra = source.ReadString();
                    if(read_Extra != null)
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Extra = read_Extra;
                    break;
                case 83:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Enhancement = source.ReadInt32();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Enhancement = read_Enhancement;
                    break;
                case 84:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // FreeSpinsOnly is read with ReadBoolean and assigned directly, replacing any
                    // value already on the instance.
                    var read_FreeSpinsOnly = source.ReadBoolean();
                    ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).FreeSpinsOnly = read_FreeSpinsOnly;
                    break;
                case 85:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    // Icon and Description, field 86, follow the same null rule as the other
                    // string fields.
                    var read_Icon = source.ReadString();
                    if(read_Icon != null)
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Icon = read_Icon;
                    break;
                case 86:
                    if (value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell))
                    {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    var read_Description = source.ReadString();
                    if(read_Description != null)
                        ((BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value).Description = read_Description;
                    break;
                // Field 602 carries HeroSpell's own fields as a nested message. Suppose base
                // fields came first and built a plain BaseSpell. A new HeroSpell is then created
                // and noted, and Merge carries the values already read onto it, so base data is
                // not lost when the subtype turns up late.
                case 602:
                    if(value != default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell) && !(value is BeltaZo.Domain.Entities.Slotscraft.HeroSpell))
                    {
                        var newHeroSpell = new BeltaZo.Domain.Entities.Slotscraft.HeroSpell();
                        ProtoReader.NoteObject(newHeroSpell, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseSpell)ProtoReader.Merge(source, value, newHeroSpell);
                    }
                    // When value is still null, this cast yields null and the HeroSpell overload
                    // receives null. Otherwise it is the existing or newly merged HeroSpell.
                    var typed_var0 = (BeltaZo.Domain.Entities.Slotscraft.HeroSpell)value;
                    // StartSubItem and EndSubItem bracket the nested message. The token limits the
                    // inner Read to the sub-item's bytes, and EndSubItem must get that same token
                    // before any further outer field is read.
                    var token_var0 = ProtoReader.StartSubItem(source);
                    var read_var0 = Read(typed_var0, source);
                    ProtoReader.EndSubItem(token_var0, source);
                    // The overload's result replaces value, so base fields read after field 602
                    // are written onto the subtype instance.
                    value = (BeltaZo.Domain.Entities.Slotscraft.BaseSpell)read_var0;
                    break;
                // Field 603 repeats the same steps for MonsterSpell: any existing spell that is
                // not already a MonsterSpell is merged into a new MonsterSpell before the nested
                // message is read.
                case 603:
                    if(value != default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell) && !(value is BeltaZo.Domain.Entities.Slotscraft.MonsterSpell))
                    {
                        var newMonsterSpell = new BeltaZo.Domain.Entities.Slotscraft.MonsterSpell();
                        ProtoReader.NoteObject(newMonsterSpell, source);
                        value = (BeltaZo.Domain.Entities.Slotscraft.BaseSpell)ProtoReader.Merge(source, value, newMonsterSpell);
                    }
                    var typed_var1 = (BeltaZo.Domain.Entities.Slotscraft.MonsterSpell)value;
                    // The same token pairing applies here; an exception inside the nested Read
                    // leaves the sub-item unclosed and ends the whole read.
                    var token_var1 = ProtoReader.StartSubItem(source);
                    var read_var1 = Read(typed_var1, source);
                    ProtoReader.EndSubItem(token_var1, source);
                    // After this, value holds the object the MonsterSpell overload returned, and
                    // later outer fields are applied to it.
                    value = (BeltaZo.Domain.Entities.Slotscraft.BaseSpell)read_var1;
                    break;
                // Field numbers without a case, such as 60 to 69, 87 to 601, or anything above
                // 603, are passed to SkipField. The spell is still created first, so a message
                // made only of unknown fields still yields an instance.
                default:
                    if(value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell)) {
                        value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
                        ProtoReader.NoteObject(value, source);
                    }
                    source.SkipField();
                    break;
            }
        }
        // The loop may never run, as with an empty message and a null argument, or the last
        // subtype read may leave null. Creating and noting a BaseSpell here ensures null is not
        // returned.
        if(value == default(BeltaZo.Domain.Entities.Slotscraft.BaseSpell)) {
            value = (value = new BeltaZo.Domain.Entities.Slotscraft.BaseSpell());
            ProtoReader.NoteObject(value, source);
        }
        // The object returned may be a HeroSpell or MonsterSpell typed as BaseSpell, so callers
        // that need the subtype must test for it.
        return (BeltaZo.Domain.Entities.Slotscraft.BaseSpell)value;
    }
}
