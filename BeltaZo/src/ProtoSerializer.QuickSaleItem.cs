/*
 * Converts QuickSaleItem and MonetizationCharm objects to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader, as part of the ProtoSerializer type model.
 * Each Write method first rejects subclasses, then writes fields in ascending field-number order
 * and leaves out most fields that hold their default value. Read loops over the incoming field
 * headers, creates the target on the first field when none is passed in, and sets one property per
 * field number. Write and Read must agree on every field number and wire type. The Rewards list is
 * handled one element at a time by the RewardEntry overloads, each as a nested sub-item.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Monetization;
using BeltaZo.Domain.Entities.Promos;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes one QuickSaleItem as a flat run of tagged fields. Ints, enums and bools that equal
	/// zero or false are skipped, and so are strings and lists that are null. A reader therefore
	/// sees an absent field for those values and keeps whatever the target already holds.
	/// </summary>
	private static void Write(QuickSaleItem obj, ProtoWriter writer)
	{
		// The check uses the exact runtime type, so an instance of a class derived from
		// QuickSaleItem is refused rather than written with only its base fields.
		bool flag = obj.GetType() != typeof(QuickSaleItem);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(QuickSaleItem), obj.GetType());
		}
		int id = obj.Id;
		// A zero Id is not written. Reading into a fresh object gives back zero anyway, but
		// reading into an existing object leaves its old Id in place.
		bool flag2 = id != 0;
		if (flag2)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int quickSaleId = obj.QuickSaleId;
		bool flag3 = quickSaleId != 0;
		if (flag3)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(quickSaleId, writer);
		}
		string filename = obj.Filename;
		bool flag4 = filename != null;
		if (flag4)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(filename, writer);
		}
		string screenName = obj.ScreenName;
		bool flag5 = screenName != null;
		if (flag5)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(screenName, writer);
		}
		FlashSaleScreenType screenType = obj.ScreenType;
		bool flag6 = (int)screenType != 0;
		if (flag6)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			int screenTypeValue = (int)screenType;
			// Only the integer range 0 to 9 is accepted. For example, a ScreenType cast from 12
			// has already had its header written when the exception is thrown, so the writer is
			// left mid-field and the output cannot be used.
			bool validScreenType = screenTypeValue >= 0 && screenTypeValue <= 9;
			if (validScreenType)
			{
				ProtoWriter.WriteInt32(screenTypeValue, writer);
			}
			else
			{
				ProtoWriter.ThrowEnumException(writer, screenType);
			}
		}
		SaleButtonColor buttonColor = obj.ButtonColor;
		bool flag7 = (int)buttonColor != 0;
		if (flag7)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			int buttonColorValue = (int)buttonColor;
			// The same range check as ScreenType, but with the range 0 to 4. It must match the
			// check in the field 6 branch of Read.
			bool validButtonColor = buttonColorValue >= 0 && buttonColorValue <= 4;
			if (validButtonColor)
			{
				ProtoWriter.WriteInt32(buttonColorValue, writer);
			}
			else
			{
				ProtoWriter.ThrowEnumException(writer, buttonColor);
			}
		}
		bool showCountdown = obj.ShowCountdown;
		bool flag8 = showCountdown;
		if (flag8)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(showCountdown, writer);
		}
		bool oneTime = obj.OneTime;
		bool flag9 = oneTime;
		if (flag9)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(oneTime, writer);
		}
		int minPurchaseSum = obj.MinPurchaseSum;
		bool flag10 = minPurchaseSum != 0;
		if (flag10)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(minPurchaseSum, writer);
		}
		int maxPurchaseSum = obj.MaxPurchaseSum;
		bool flag11 = maxPurchaseSum != 0;
		if (flag11)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxPurchaseSum, writer);
		}
		int minLevel = obj.MinLevel;
		bool flag12 = minLevel != 0;
		if (flag12)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(minLevel, writer);
		}
		int maxLevel = obj.MaxLevel;
		bool flag13 = maxLevel != 0;
		if (flag13)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxLevel, writer);
		}
		int priority = obj.Priority;
		bool flag14 = priority != 0;
		if (flag14)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(priority, writer);
		}
		int scratchCharmId = obj.ScratchCharmId;
		bool flag15 = scratchCharmId != 0;
		if (flag15)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(scratchCharmId, writer);
		}
		int numRewardRolls = obj.NumRewardRolls;
		bool flag16 = numRewardRolls != 0;
		if (flag16)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(numRewardRolls, writer);
		}
		int minGuaranteedRewards = obj.MinGuaranteedRewards;
		bool flag17 = minGuaranteedRewards != 0;
		if (flag17)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(minGuaranteedRewards, writer);
		}
		RewardType leftRewardType = obj.LeftRewardType;
		bool flag18 = (int)leftRewardType != 0;
		if (flag18)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			// LeftRewardType is written as its raw integer with no range check, so any nonzero
			// value passes through.
			ProtoWriter.WriteInt32((int)leftRewardType, writer);
		}
		int leftRewardId = obj.LeftRewardId;
		bool flag19 = leftRewardId != 0;
		if (flag19)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(leftRewardId, writer);
		}
		string leftRewardDescription = obj.LeftRewardDescription;
		bool flag20 = leftRewardDescription != null;
		if (flag20)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
			ProtoWriter.WriteString(leftRewardDescription, writer);
		}
		int animationId = obj.AnimationId;
		bool flag21 = animationId != 0;
		if (flag21)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(animationId, writer);
		}
		System.DateTime startTime = obj.StartTime;
		// Both dates are written every time, even when they hold their default value, because
		// there is no skip check here. They use the String wire type because BclHelpers encodes a
		// DateTime as a nested length-prefixed value.
		ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
		BclHelpers.WriteDateTime(startTime, writer);
		System.DateTime endTime = obj.EndTime;
		ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
		BclHelpers.WriteDateTime(endTime, writer);
		bool isActiveInGame = obj.IsActiveInGame;
		bool flag22 = isActiveInGame;
		if (flag22)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isActiveInGame, writer);
		}
		bool isActiveInDeepLink = obj.IsActiveInDeepLink;
		bool flag23 = isActiveInDeepLink;
		if (flag23)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isActiveInDeepLink, writer);
		}
		List<RewardEntry> rewards = obj.Rewards;
		bool flag24 = rewards != null;
		if (flag24)
		{
			List<RewardEntry> list = rewards;
			// Every element gets its own field 25 header, so the list goes out unpacked, one
			// tagged sub-item per entry. An empty list writes nothing and reads back as an absent
			// field.
			foreach (RewardEntry rewardEntry in list)
			{
				ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
				// The token from StartSubItem lets EndSubItem fill in the length prefix once the
				// entry has been written. Each StartSubItem must be paired with exactly one
				// EndSubItem, in order.
				SubItemToken token = ProtoWriter.StartSubItem(rewardEntry, writer);
				Write(rewardEntry, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int timesShownBeforeCooldown = obj.TimesShownBeforeCooldown;
		bool flag25 = timesShownBeforeCooldown != 0;
		if (flag25)
		{
			ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timesShownBeforeCooldown, writer);
		}
		int timesShownCooldownLength = obj.TimesShownCooldownLength;
		bool flag26 = timesShownCooldownLength != 0;
		if (flag26)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
			ProtoWriter.WriteInt32(timesShownCooldownLength, writer);
		}
		int leftRewardCollectionSet = obj.LeftRewardCollectionSet;
		bool flag27 = leftRewardCollectionSet != 0;
		if (flag27)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
			ProtoWriter.WriteInt32(leftRewardCollectionSet, writer);
		}
	}

	/// <summary>
	/// Fills obj, or a new QuickSaleItem when obj is null, from the fields up to the end of the
	/// current message or sub-item. Fields may arrive in any order, and a field that repeats
	/// overwrites the earlier value, except Rewards, which accumulates.
	/// </summary>
	private static QuickSaleItem Read(QuickSaleItem obj, ProtoReader reader)
	{
		// ReadFieldHeader returns zero when there are no more fields, which ends the loop.
		while (reader.ReadFieldHeader() > 0)
		{
			switch (reader.FieldNumber)
			{
			case 1:
				// The instance is created only when the first field is seen, and every case
				// repeats this check, so whichever field comes first creates the object exactly
				// once.
				if (obj == null)
				{
					QuickSaleItem obj2 = new QuickSaleItem();
					// NoteObject registers the newly created instance with the reader as soon as
					// it exists, before any of its fields are filled.
					ProtoReader.NoteObject(obj2, reader);
					obj = obj2;
				}
				obj.Id = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					QuickSaleItem obj3 = new QuickSaleItem();
					ProtoReader.NoteObject(obj3, reader);
					obj = obj3;
				}
				obj.QuickSaleId = reader.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					QuickSaleItem obj4 = new QuickSaleItem();
					ProtoReader.NoteObject(obj4, reader);
					obj = obj4;
				}
				string text = reader.ReadString();
				// Only a non-null result from ReadString replaces the property, so a property that
				// already holds a value is never overwritten with null.
				bool flag = text != null;
				if (flag)
				{
					obj.Filename = text;
				}
				break;
			case 4:
				if (obj == null)
				{
					QuickSaleItem obj5 = new QuickSaleItem();
					ProtoReader.NoteObject(obj5, reader);
					obj = obj5;
				}
				string text2 = reader.ReadString();
				bool flag2 = text2 != null;
				if (flag2)
				{
					obj.ScreenName = text2;
				}
				break;
			case 5:
			{
				if (obj == null)
				{
					QuickSaleItem obj6 = new QuickSaleItem();
					ProtoReader.NoteObject(obj6, reader);
					obj = obj6;
				}
				int screenTypeValue = reader.ReadInt32();
				// This mirrors the write-side range of 0 to 9, so a value outside the enum's
				// accepted range fails instead of being stored.
				bool validScreenType = screenTypeValue >= 0 && screenTypeValue <= 9;
				if (!validScreenType)
				{
					reader.ThrowEnumException(typeof(FlashSaleScreenType), screenTypeValue);
				}
				obj.ScreenType = (FlashSaleScreenType)screenTypeValue;
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					QuickSaleItem obj7 = new QuickSaleItem();
					ProtoReader.NoteObject(obj7, reader);
					obj = obj7;
				}
				int buttonColorValue = reader.ReadInt32();
				bool validButtonColor = buttonColorValue >= 0 && buttonColorValue <= 4;
				if (!validButtonColor)
				{
					reader.ThrowEnumException(typeof(SaleButtonColor), buttonColorValue);
				}
				obj.ButtonColor = (SaleButtonColor)buttonColorValue;
				break;
			}
			case 7:
				if (obj == null)
				{
					QuickSaleItem obj8 = new QuickSaleItem();
					ProtoReader.NoteObject(obj8, reader);
					obj = obj8;
				}
				obj.ShowCountdown = reader.ReadBoolean();
				break;
			case 8:
				if (obj == null)
				{
					QuickSaleItem obj9 = new QuickSaleItem();
					ProtoReader.NoteObject(obj9, reader);
					obj = obj9;
				}
				obj.OneTime = reader.ReadBoolean();
				break;
			case 9:
				if (obj == null)
				{
					QuickSaleItem obj10 = new QuickSaleItem();
					ProtoReader.NoteObject(obj10, reader);
					obj = obj10;
				}
				obj.MinPurchaseSum = reader.ReadInt32();
				break;
			case 10:
				if (obj == null)
				{
					QuickSaleItem obj11 = new QuickSaleItem();
					ProtoReader.NoteObject(obj11, reader);
					obj = obj11;
				}
				obj.MaxPurchaseSum = reader.ReadInt32();
				break;
			case 11:
				if (obj == null)
				{
					QuickSaleItem obj12 = new QuickSaleItem();
					ProtoReader.NoteObject(obj12, reader);
					obj = obj12;
				}
				obj.MinLevel = reader.ReadInt32();
				break;
			case 12:
				if (obj == null)
				{
					QuickSaleItem obj13 = new QuickSaleItem();
					ProtoReader.NoteObject(obj13, reader);
					obj = obj13;
				}
				obj.MaxLevel = reader.ReadInt32();
				break;
			case 13:
				if (obj == null)
				{
					QuickSaleItem obj14 = new QuickSaleItem();
					ProtoReader.NoteObject(obj14, reader);
					obj = obj14;
				}
				obj.Priority = reader.ReadInt32();
				break;
			case 14:
				if (obj == null)
				{
					QuickSaleItem obj15 = new QuickSaleItem();
					ProtoReader.NoteObject(obj15, reader);
					obj = obj15;
				}
				obj.ScratchCharmId = reader.ReadInt32();
				break;
			case 15:
				if (obj == null)
				{
					QuickSaleItem obj16 = new QuickSaleItem();
					ProtoReader.NoteObject(obj16, reader);
					obj = obj16;
				}
				obj.NumRewardRolls = reader.ReadInt32();
				break;
			case 16:
				if (obj == null)
				{
					QuickSaleItem obj17 = new QuickSaleItem();
					ProtoReader.NoteObject(obj17, reader);
					obj = obj17;
				}
				obj.MinGuaranteedRewards = reader.ReadInt32();
				break;
			case 17:
				if (obj == null)
				{
					QuickSaleItem obj18 = new QuickSaleItem();
					ProtoReader.NoteObject(obj18, reader);
					obj = obj18;
				}
				// No range check is done here, matching the write side, so any integer is cast
				// straight to RewardType.
				obj.LeftRewardType = (RewardType)reader.ReadInt32();
				break;
			case 18:
				if (obj == null)
				{
					QuickSaleItem obj19 = new QuickSaleItem();
					ProtoReader.NoteObject(obj19, reader);
					obj = obj19;
				}
				obj.LeftRewardId = reader.ReadInt32();
				break;
			case 19:
				if (obj == null)
				{
					QuickSaleItem obj20 = new QuickSaleItem();
					ProtoReader.NoteObject(obj20, reader);
					obj = obj20;
				}
				string text3 = reader.ReadString();
				bool flag3 = text3 != null;
				if (flag3)
				{
					obj.LeftRewardDescription = text3;
				}
				break;
			case 20:
				if (obj == null)
				{
					QuickSaleItem obj21 = new QuickSaleItem();
					ProtoReader.NoteObject(obj21, reader);
					obj = obj21;
				}
				obj.AnimationId = reader.ReadInt32();
				break;
			case 21:
			{
				if (obj == null)
				{
					QuickSaleItem obj22 = new QuickSaleItem();
					ProtoReader.NoteObject(obj22, reader);
					obj = obj22;
				}
				// The String header written by Write is consumed by BclHelpers.ReadDateTime as a
				// nested value.
				System.DateTime startTime = BclHelpers.ReadDateTime(reader);
				obj.StartTime = startTime;
				break;
			}
			case 22:
			{
				if (obj == null)
				{
					QuickSaleItem obj23 = new QuickSaleItem();
					ProtoReader.NoteObject(obj23, reader);
					obj = obj23;
				}
				System.DateTime endTime = BclHelpers.ReadDateTime(reader);
				obj.EndTime = endTime;
				break;
			}
			case 23:
				if (obj == null)
				{
					QuickSaleItem obj24 = new QuickSaleItem();
					ProtoReader.NoteObject(obj24, reader);
					obj = obj24;
				}
				obj.IsActiveInGame = reader.ReadBoolean();
				break;
			case 24:
				if (obj == null)
				{
					QuickSaleItem obj25 = new QuickSaleItem();
					ProtoReader.NoteObject(obj25, reader);
					obj = obj25;
				}
				obj.IsActiveInDeepLink = reader.ReadBoolean();
				break;
			case 25:
			{
				if (obj == null)
				{
					QuickSaleItem obj26 = new QuickSaleItem();
					ProtoReader.NoteObject(obj26, reader);
					obj = obj26;
				}
				// A Rewards list that already exists is appended to, not replaced. A new list is
				// created only when the property is null.
				List<RewardEntry> rewards = obj.Rewards;
				List<RewardEntry> list = rewards;
				bool flag4 = rewards == null;
				if (flag4)
				{
					list = new List<RewardEntry>();
				}
				int fieldNumber = reader.FieldNumber;
				for (;;)
				{
					// Each element is read inside its own sub-item bounds. A null is passed so the
					// RewardEntry overload creates a fresh entry for each item.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					RewardEntry item = Read((RewardEntry)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
					// TryReadFieldHeader consumes the next header only when it is field 25 again,
					// so a run of consecutive entries is read in this one loop. Entries that are
					// not consecutive come back through the switch later and are appended to the
					// list that by then sits on obj.
					bool flag5 = !reader.TryReadFieldHeader(fieldNumber);
					if (flag5)
					{
						break;
					}
				}
				// The property is assigned only when a new list was created. For example, if
				// obj.Rewards was null, two entries go into the new list and that list is stored;
				// if it was already a list, the entries were added to it in place and nothing is
				// reassigned.
				bool flag6 = list != rewards;
				List<RewardEntry> list3;
				if (flag6)
				{
					List<RewardEntry> list2 = list;
					list3 = list2;
				}
				else
				{
					list3 = null;
				}
				bool flag7 = list3 != null;
				if (flag7)
				{
					obj.Rewards = list3;
				}
				break;
			}
			case 26:
				if (obj == null)
				{
					QuickSaleItem obj27 = new QuickSaleItem();
					ProtoReader.NoteObject(obj27, reader);
					obj = obj27;
				}
				obj.TimesShownBeforeCooldown = reader.ReadInt32();
				break;
			case 27:
				if (obj == null)
				{
					QuickSaleItem obj28 = new QuickSaleItem();
					ProtoReader.NoteObject(obj28, reader);
					obj = obj28;
				}
				obj.TimesShownCooldownLength = reader.ReadInt32();
				break;
			case 28:
				if (obj == null)
				{
					QuickSaleItem obj29 = new QuickSaleItem();
					ProtoReader.NoteObject(obj29, reader);
					obj = obj29;
				}
				obj.LeftRewardCollectionSet = reader.ReadInt32();
				break;
			// Unknown field numbers are skipped instead of rejected, so data that carries extra
			// fields still reads, and those fields are dropped.
			default:
				if (obj == null)
				{
					QuickSaleItem obj30 = new QuickSaleItem();
					ProtoReader.NoteObject(obj30, reader);
					obj = obj30;
				}
				reader.SkipField();
				break;
			}
		}
		// A message with no fields at all never enters the loop body. This creates the instance so
		// that Read never returns null.
		bool flag8 = obj == null;
		if (flag8)
		{
			QuickSaleItem quickSaleItem = new QuickSaleItem();
			ProtoReader.NoteObject(quickSaleItem, reader);
			obj = quickSaleItem;
		}
		return obj;
	}

	/// <summary>
	/// Writes the MonetizationCharm fields with the same exact-type check and the same
	/// skip-defaults rule used for QuickSaleItem.
	/// </summary>
	private static void Write(MonetizationCharm obj, ProtoWriter writer)
	{
		bool flag = obj.GetType() != typeof(MonetizationCharm);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MonetizationCharm), obj.GetType());
		}
		int charmId = obj.CharmId;
		bool flag2 = charmId != 0;
		if (flag2)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(charmId, writer);
		}
		float weight = obj.Weight;
		// A Weight of 0 is skipped. Negative zero also compares equal to 0f, so it is skipped too
		// and reads back as the default. Any other float is written as four fixed bytes under the
		// Fixed32 wire type.
		bool flag3 = weight != 0f;
		if (flag3)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(weight, writer);
		}
		string animation = obj.Animation;
		bool flag4 = animation != null;
		if (flag4)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(animation, writer);
		}
		string largeAnimation = obj.LargeAnimation;
		bool flag5 = largeAnimation != null;
		if (flag5)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(largeAnimation, writer);
		}
	}
}
