/*
 * Reads and writes three game data types in protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as part of a TypeModel subclass. Each Read walks field headers
 * until the reader reports none left and dispatches on the field number. It creates the target
 * object the first time it is needed, so a message with no fields still yields an empty instance
 * rather than null. Map and list fields are read as runs of length-delimited sub-items under one
 * field number, and they merge into any collection the object already holds. Each Write first
 * checks the exact runtime type, then emits fields in ascending number order and leaves out zero,
 * false, null and default-enum values.
 */
using CalvaDex.Shared.Infrastructure;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;
using System;
using System.Collections.Generic;

public sealed partial class ProtoSerializer : TypeModel
{
	
	#region Read methods
	/// <summary>
	/// Fills value from the current message, or a new UserMomento when value is null, so callers
	/// can pass null for a fresh object or an existing instance to merge into. Fields 1 to 3 are
	/// int-to-int maps, 4 is a scalar, 5 is a list of UserCollectionSet, and any other number is
	/// skipped.
	/// </summary>
	private static BeltaZo.Domain.Entities.GameplayData.UserMomento Read(BeltaZo.Domain.Entities.GameplayData.UserMomento value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. A
		// field number may appear more than once, and each later occurrence is handled again by
		// the same case.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					// Creation happens inside each case rather than before the loop, and
					// NoteObject registers the new instance with the reader as soon as it exists,
					// before any of its fields are read.
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					// An existing dictionary is kept and appended to, so entries already present
					// before the read survive. Only when the property is null is a new dictionary
					// made, and it is assigned back after the entries are read.
					System.Collections.Generic.Dictionary<System.Int32,System.Int32> oldValue = value.CharmPieces;
					System.Collections.Generic.Dictionary<System.Int32,System.Int32> newValue = oldValue;
					if ( newValue == null )
					{
						newValue = new System.Collections.Generic.Dictionary<System.Int32,System.Int32>();
					}
					// Each map entry arrives as a separate occurrence of field 1, and the
					// remembered number lets TryReadFieldHeader keep consuming consecutive
					// entries. For example, three entries tagged 1 take three passes, and the loop
					// stops at the first header with another number, which the outer while then
					// reads.
					int num = (int) source.FieldNumber;
					do
					{
						// Adding through ICollection<KeyValuePair> calls Dictionary's Add, which
						// throws ArgumentException when the key is already present. A repeated key
						// in the stream, or one already in the existing dictionary, therefore
						// fails the read instead of overwriting.
						System.Collections.Generic.KeyValuePair<System.Int32,System.Int32> item = default(System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>);
						// StartSubItem bounds the reader to one length-delimited entry so the
						// KeyValuePair Read sees only that entry's key and value. EndSubItem must
						// follow with the same token to move past the entry.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						item = ProtoSerializer.Read(item, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>>) newValue).Add(item);
					} while ( source.TryReadFieldHeader(num) );
					// This reference comparison is true only when a new dictionary was created
					// above, so a dictionary that was already present is not reassigned through
					// the setter.
					if ( oldValue != newValue )
					{
						value.CharmPieces = newValue;
					}
					continue;
				}
				case 2:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					// Uses the same map reading as field 1, applied to CharmGroupCount, including
					// merging into an existing dictionary and failing on duplicate keys.
					System.Collections.Generic.Dictionary<System.Int32,System.Int32> oldValue = value.CharmGroupCount;
					System.Collections.Generic.Dictionary<System.Int32,System.Int32> newValue = oldValue;
					if ( newValue == null )
					{
						newValue = new System.Collections.Generic.Dictionary<System.Int32,System.Int32>();
					}
					int num = (int) source.FieldNumber;
					do
					{
						System.Collections.Generic.KeyValuePair<System.Int32,System.Int32> item = default(System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						item = ProtoSerializer.Read(item, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>>) newValue).Add(item);
					} while ( source.TryReadFieldHeader(num) );
					if ( oldValue != newValue )
					{
						value.CharmGroupCount = newValue;
					}
					continue;
				}
				case 3:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					// Uses the same map reading again for PlayerCoins, with the same merge and
					// duplicate-key behaviour.
					System.Collections.Generic.Dictionary<System.Int32,System.Int32> oldValue = value.PlayerCoins;
					System.Collections.Generic.Dictionary<System.Int32,System.Int32> newValue = oldValue;
					if ( newValue == null )
					{
						newValue = new System.Collections.Generic.Dictionary<System.Int32,System.Int32>();
					}
					int num = (int) source.FieldNumber;
					do
					{
						System.Collections.Generic.KeyValuePair<System.Int32,System.Int32> item = default(System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						item = ProtoSerializer.Read(item, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<System.Int32,System.Int32>>) newValue).Add(item);
					} while ( source.TryReadFieldHeader(num) );
					if ( oldValue != newValue )
					{
						value.PlayerCoins = newValue;
					}
					continue;
				}
				case 4:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					int item = default(int);
					// A repeated field 4 simply overwrites, so the last value in the stream wins.
					item = source.ReadInt32();
					value.OldLevel = item;
					continue;
				}
				case 5:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					// Items are appended after any already in CollectionSets, so reading into an
					// object with a populated list yields the old items followed by the new ones.
					System.Collections.Generic.List<BeltaZo.Domain.Entities.UserData.UserCollectionSet> oldValue = value.CollectionSets;
					System.Collections.Generic.List<BeltaZo.Domain.Entities.UserData.UserCollectionSet> newValue = oldValue;
					if ( newValue == null )
					{
						newValue = new System.Collections.Generic.List<BeltaZo.Domain.Entities.UserData.UserCollectionSet>();
					}
					// Like the map cases, consecutive occurrences of field 5 are gathered in one
					// pass of the do-while, one list element per occurrence.
					int num = (int) source.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the UserCollectionSet Read build a fresh element for
						// each entry instead of reusing one.
						newValue.Add(ProtoSerializer.Read((BeltaZo.Domain.Entities.UserData.UserCollectionSet)null, source));
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					} while ( source.TryReadFieldHeader(num) );
					if ( oldValue != newValue )
					{
						value.CollectionSets = newValue;
					}
					continue;
				}
				default:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					// Unknown field numbers are skipped according to their wire type, so data
					// carrying extra fields still loads. The object is still created, which keeps
					// the result non-null.
					source.SkipField();
					continue;
				}
			}
		}
		// This is reached only when the message had no fields at all, for example a zero-length
		// sub-item. Returning an empty instance keeps the never-null result.
		if ( value == null )
		{
			value = new BeltaZo.Domain.Entities.GameplayData.UserMomento();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}

		return value;
	}

	/// <summary>
	/// Follows the same read pattern as UserMomento, but every field is a scalar. The ints and the
	/// bool arrive as varints and the floats as 32-bit fixed values, matching what Write emits for
	/// numbers 1 to 14.
	/// </summary>
	private static BeltaZo.Domain.Entities.GameplayData.VideoAdData Read(BeltaZo.Domain.Entities.GameplayData.VideoAdData value, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					int item = default(int);
					item = source.ReadInt32();
					// As with every scalar here, a repeated field overwrites the earlier value.
					value.MaxCanBeShown = item;
					continue;
				}
				case 2:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					// ReadSingle expects the Fixed32 encoding that Write uses for field 2. A
					// property Write left out because it was 0 keeps whatever value the new
					// instance started with.
					item = source.ReadSingle();
					value.HoursForNewAd = item;
					continue;
				}
				case 3:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.MinutesBetweenAds = item;
					continue;
				}
				case 4:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.BaseCredits = item;
					continue;
				}
				case 5:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.PerClickCredits = item;
					continue;
				}
				case 6:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					int item = default(int);
					item = source.ReadInt32();
					value.ViewMultiplier = item;
					continue;
				}
				case 7:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					int item = default(int);
					item = source.ReadInt32();
					value.FirstParrotMinLevel = item;
					continue;
				}
				case 8:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					int item = default(int);
					item = source.ReadInt32();
					value.FirstParrotMinCredits = item;
					continue;
				}
				case 9:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.LoginViewChance = item;
					continue;
				}
				case 10:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.LoginDailyBonusPercent = item;
					continue;
				}
				case 11:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					int item = default(int);
					item = source.ReadInt32();
					value.FirstParrotMaxLevel = item;
					continue;
				}
				case 12:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.MinPurchaseAmount = item;
					continue;
				}
				case 13:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					float item = default(float);
					item = source.ReadSingle();
					value.MaxPurchaseAmount = item;
					continue;
				}
				case 14:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					bool item = default(bool);
					// Field 14 is only ever written when true, so when it is absent
					// VideoAdAvailable keeps its initial value rather than being set to false
					// here.
					item = source.ReadBoolean();
					value.VideoAdAvailable = item;
					continue;
				}
				default:
				{
					if ( value == null )
					{
						value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}

					// Skipped fields still count as progress through the message, so the loop
					// moves on to the next header.
					source.SkipField();
					continue;
				}
			}
		}
		if ( value == null )
		{
			value = new BeltaZo.Domain.Entities.GameplayData.VideoAdData();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}

		return value;
	}
#endregion
	
	#region Write methods
	/// <summary>
	/// Emits each VideoAdData property under the field number its Read case expects, in ascending
	/// order, skipping default values.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.GameplayData.VideoAdData value, global::ProtoBuf.ProtoWriter dest)
	{
		// An exact type match is required, since only VideoAdData's own properties are written
		// here. Any derived instance makes ThrowUnexpectedSubtype raise instead of writing partial
		// data.
		if (((object)value).GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.VideoAdData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.VideoAdData), ((object)value).GetType());
		}

		int num10 = value.MaxCanBeShown;
		// A zero value writes nothing at all, not even a header, so the reader never sees field 1
		// for it.
		if (num10 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num10, dest);
		}
		float num11 = value.HoursForNewAd;
		// The float test uses !=, so both 0f and -0f are left out, while NaN compares unequal to 0
		// and is written.
		if (num11 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num11, dest);
		}
		float num12 = value.MinutesBetweenAds;
		if (num12 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num12, dest);
		}
		float num13 = value.BaseCredits;
		if (num13 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num13, dest);
		}
		float num14 = value.PerClickCredits;
		if (num14 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num14, dest);
		}
		int num15 = value.ViewMultiplier;
		if (num15 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num15, dest);
		}
		int num16 = value.FirstParrotMinLevel;
		if (num16 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num16, dest);
		}
		int num17 = value.FirstParrotMinCredits;
		if (num17 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num17, dest);
		}
		float num18 = value.LoginViewChance;
		if (num18 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num18, dest);
		}
		float num19 = value.LoginDailyBonusPercent;
		if (num19 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num19, dest);
		}
		int num20 = value.FirstParrotMaxLevel;
		if (num20 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num20, dest);
		}
		float num21 = value.MinPurchaseAmount;
		if (num21 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num21, dest);
		}
		float num22 = value.MaxPurchaseAmount;
		if (num22 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num22, dest);
		}
		bool num23 = value.VideoAdAvailable;
		// Only true is written, as varint 1 after a Variant header; false produces no bytes.
		if (num23)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(num23, dest);
		}
	}

	/// <summary>
	/// Serializes VIPLevel as 16 numbered fields mixing ints, floats, a long, strings and an enum,
	/// under the same omit-defaults rule as VideoAdData.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.GameplayData.VIPLevel value, global::ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.VIPLevel))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.VIPLevel), ((object)value).GetType());
		}

		int num1 = value.Level;
		if (num1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
		}
		BeltaZo.Domain.Entities.Enums.VIPLevelName num2 = value.VipLevelName;
		// An enum whose underlying value is 0 is treated as unset and skipped entirely.
		if (num2 != default(BeltaZo.Domain.Entities.Enums.VIPLevelName))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			int tmp = (int) num2;
			// Only underlying values 0 through 9 are accepted. For example, a value cast from 3
			// writes varint 3, while one cast from 12 reaches ThrowEnumException after the field 2
			// header has already been written.
			if (tmp >= 0 && tmp <= 9)
			{
				ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
			}
			else
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object) num2);
			}
		}
		string str3 = value.VipSpriteIcon;
		// Strings are skipped only when null. An empty string is still written as field 3 with
		// length 0, so null and empty stay distinct on the wire.
		if (str3 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(str3, dest);
		}
		int num4 = value.UserLevel;
		if (num4 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
		}
		float num5 = value.CreditPackageMultiplier;
		if (num5 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num5, dest);
		}
		string str6 = value.CreditPackageMultiplierText;
		if (str6 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(str6, dest);
		}
		int num7 = value.DailyBonusTimer;
		// Int fields use plain varints, so a negative DailyBonusTimer is still written but takes
		// the long ten-byte form.
		if (num7 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
		}
		string str8 = value.DailyBonusTimerText;
		if (str8 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(str8, dest);
		}
		float num9 = value.ChanceOfLegendaryBoost;
		if (num9 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num9, dest);
		}
		string str10 = value.ChanceOfLegendaryBoostIcon;
		if (str10 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(str10, dest);
		}
		float num11 = value.ChanceOfCharmBoost;
		if (num11 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num11, dest);
		}
		string str12 = value.ChanceOfCharmBoostIcon;
		if (str12 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(str12, dest);
		}
		int num13 = value.VIPCharmUpgrade;
		if (num13 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num13, dest);
		}
		float num14 = value.RetentionCalendarCreditRewardMultiplier;
		if (num14 != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(num14, dest);
		}
		long num15 = value.RetentionCalendarWheelJackpot;
		// The long goes out as a varint via WriteInt64, and negative values take the full ten-byte
		// varint form.
		if (num15 != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(num15, dest);
		}
		// Field 16 is the last one, keeping the strictly ascending field order used throughout
		// both Write methods.
		string str16 = value.DisplayName;
		if (str16 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(str16, dest);
		}
	}
#endregion
}
