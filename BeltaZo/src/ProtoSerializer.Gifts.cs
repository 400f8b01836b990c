/*
 * Converts gift and charm records to and from protobuf-net's wire format by hand, inside a
 * TypeModel subclass. Each Read overload loops over field headers and creates its target lazily
 * when the first field arrives. It registers that target with the reader, fills properties by
 * field number and skips unknown fields. Each Write overload emits a header and value for every
 * property that is not at its default. Nested RewardEntry and Item values are framed by a
 * StartSubItem/EndSubItem token pair around a call to the overload for their type, so each pair
 * must stay matched around its nested call.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges a DataGift message from source into result, or into a new DataGift when result is
	/// null, and returns the instance that was filled. Fields 1 to 18 each set one property. If a
	/// field number appears twice, the later value overwrites the earlier one, because every case
	/// assigns directly.
	/// </summary>
	private static BeltaZo.Domain.Entities.GameplayData.DataGift Read(BeltaZo.Domain.Entities.GameplayData.DataGift result, ProtoBuf.ProtoReader source)
	{

		int fieldNumber;
		// ReadFieldHeader returns zero or less at the end of the current message or sub-item,
		// which ends the loop. Otherwise it leaves the reader positioned at that field's value.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					// Every case repeats this lazy creation, so an instance is built only once the
					// stream actually holds a field. NoteObject registers the new instance with
					// the reader before any of its values are read.
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult, source);
						result = typedResult;
					}
					// The value is assigned even when it is 0, so an explicit zero on the wire
					// overwrites an Id already set on a passed-in instance.
					int id = source.ReadInt32();
					result.Id = id;
					continue;
				case 2:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult2 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult2, source);
						result = typedResult2;
					}
					string s = source.ReadString();
					// A null string from the reader leaves the existing Description untouched
					// rather than clearing it. Every string field below uses the same guard.
					if (s != null)
					{
						result.Description = s;
					}
					continue;
				case 3:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult3 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult3, source);
						result = typedResult3;
					}
					// The current RewardEntry is handed to the RewardEntry Read overload, so that
					// overload receives the existing entry rather than always starting from
					// nothing.
					BeltaZo.Domain.Entities.GameplayData.RewardEntry sub = result.RewardEntry;
					// StartSubItem confines the reader to the length-delimited payload of field 3.
					// The nested loop therefore stops at the end of the reward instead of
					// consuming the remaining DataGift fields. EndSubItem with the same token
					// returns to the outer message.
					SubItemToken token = ProtoReader.StartSubItem(source);
					BeltaZo.Domain.Entities.GameplayData.RewardEntry obj = Read(sub, source);
					ProtoReader.EndSubItem(token, source);
					BeltaZo.Domain.Entities.GameplayData.RewardEntry value = obj;
					// Only a non-null nested result replaces RewardEntry, so a null from the
					// nested read keeps whatever entry was already there.
					if (value != null)
					{
						result.RewardEntry = value;
					}
					continue;
				case 4:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult4 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult4, source);
						result = typedResult4;
					}
					string s2 = source.ReadString();
					if (s2 != null)
					{
						result.DisplayAsset = s2;
					}
					continue;
				case 5:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult5 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult5, source);
						result = typedResult5;
					}
					// Booleans arrive as varints and are stored as read, so an explicit false on
					// the wire overwrites an earlier true.
					bool available = source.ReadBoolean();
					result.Available = available;
					continue;
				case 6:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult6 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult6, source);
						result = typedResult6;
					}
					int cooldownSeconds = source.ReadInt32();
					result.CooldownSeconds = cooldownSeconds;
					continue;
				case 7:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult7 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult7, source);
						result = typedResult7;
					}
					int cooldownLimit = source.ReadInt32();
					result.CooldownLimit = cooldownLimit;
					continue;
				case 8:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult8 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult8, source);
						result = typedResult8;
					}
					int giftReceiveCooldownSeconds = source.ReadInt32();
					result.GiftReceiveCooldownSeconds = giftReceiveCooldownSeconds;
					continue;
				case 9:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult9 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult9, source);
						result = typedResult9;
					}
					int giftReceiveCooldownLimit = source.ReadInt32();
					result.GiftReceiveCooldownLimit = giftReceiveCooldownLimit;
					continue;
				case 10:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult10 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult10, source);
						result = typedResult10;
					}
					int experationSeconds = source.ReadInt32();
					result.ExperationSeconds = experationSeconds;
					continue;
				case 11:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult11 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult11, source);
						result = typedResult11;
					}
					int giftPoolId = source.ReadInt32();
					result.GiftPoolId = giftPoolId;
					continue;
				case 12:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult12 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult12, source);
						result = typedResult12;
					}
					string s3 = source.ReadString();
					if (s3 != null)
					{
						result.RequestMessage = s3;
					}
					continue;
				case 13:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult13 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult13, source);
						result = typedResult13;
					}
					string s4 = source.ReadString();
					if (s4 != null)
					{
						result.RequestTitle = s4;
					}
					continue;
				case 14:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult14 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult14, source);
						result = typedResult14;
					}
					string s5 = source.ReadString();
					if (s5 != null)
					{
						result.Message = s5;
					}
					continue;
				case 15:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult15 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult15, source);
						result = typedResult15;
					}
					string s6 = source.ReadString();
					if (s6 != null)
					{
						result.Title = s6;
					}
					continue;
				case 16:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult16 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult16, source);
						result = typedResult16;
					}
					string s7 = source.ReadString();
					if (s7 != null)
					{
						result.ImageUrl = s7;
					}
					continue;
				case 17:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult17 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult17, source);
						result = typedResult17;
					}
					string s8 = source.ReadString();
					if (s8 != null)
					{
						result.FacebookObjId = s8;
					}
					continue;
				case 18:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.DataGift typedResult18 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
						ProtoReader.NoteObject(typedResult18, source);
						result = typedResult18;
					}
					int requiredLevel = source.ReadInt32();
					result.RequiredLevel = requiredLevel;
					continue;
			}
			// Any field number outside 1 to 18, for example 99, falls out of the switch to here.
			// The instance is still created, so a message holding only unknown fields yields an
			// object. SkipField then uses the header's wire type to step over the value, so the
			// next header lines up.
			if (result == null)
			{
				BeltaZo.Domain.Entities.GameplayData.DataGift typedResult19 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
				ProtoReader.NoteObject(typedResult19, source);
				result = typedResult19;
			}
			source.SkipField();
		}
		// result can still be null here only when the stream had no fields at all, such as an
		// empty sub-item and no instance passed in. A fresh DataGift is returned, so this method
		// does not return null.
		if (result == null)
		{
			BeltaZo.Domain.Entities.GameplayData.DataGift typedResult20 = new BeltaZo.Domain.Entities.GameplayData.DataGift();
			ProtoReader.NoteObject(typedResult20, source);
			result = typedResult20;
		}
		return result;
	}

	/// <summary>
	/// Writes a Gift under field numbers 1 to 13, omitting zero numbers, null strings and
	/// references, and false flags. GiftExpiration is the exception and is always written. The
	/// numbers and wire types must match the Gift Read overload below, or written data will be
	/// misread.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.GameplayData.Gift obj, ProtoWriter dest)
	{

		// This is an exact type comparison, so an instance of any subclass of Gift goes to
		// ThrowUnexpectedSubtype instead of being written as a plain Gift. obj must not be null,
		// because GetType is called on it.
		if (obj.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.Gift))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.Gift), obj.GetType());
		}
		BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes transmissionType = obj.GiftTransmissionType;
		// A transmission type whose underlying value is 0 produces no field 1. The reader then
		// leaves GiftTransmissionType as the target instance already had it.
		if (transmissionType != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Members are mapped by name to fixed wire numbers, SendToFriend to 0 and PooledGift
			// to 1, mirroring the mapping in Read. The stream therefore does not depend on the
			// enum's underlying values. Any other value goes to ThrowEnumException.
			switch (transmissionType)
			{
				case BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes.SendToFriend:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes.PooledGift:
					ProtoWriter.WriteInt32(1, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, transmissionType);
					break;
			}
		}
		BeltaZo.Domain.Entities.GameplayData.RewardEntry giftReward = obj.GiftReward;
		if (giftReward != null)
		{
			// WireType.String is the length-delimited wire type used for both text and nested
			// messages. The StartSubItem/EndSubItem pair makes the RewardEntry written by the
			// nested Write come out as a single field 2.
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(giftReward, dest);
			Write(giftReward, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string sourceUserId = obj.SourceUserID;
		// Only null is skipped. An empty string is non-null, so it is still written as a
		// zero-length field 3.
		if (sourceUserId != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(sourceUserId, dest);
		}
		string sourceFacebookUserId = obj.SourceFacebookUserID;
		if (sourceFacebookUserId != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(sourceFacebookUserId, dest);
		}
		string sourceFacebookUserName = obj.SourceFacebookUserName;
		if (sourceFacebookUserName != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(sourceFacebookUserName, dest);
		}
		string targetUserId = obj.TargetUserID;
		if (targetUserId != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(targetUserId, dest);
		}
		string targetFacebookUserId = obj.TargetFacebookUserID;
		if (targetFacebookUserId != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(targetFacebookUserId, dest);
		}
		string targetFacebookUserName = obj.TargetFacebookUserName;
		if (targetFacebookUserName != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(targetFacebookUserName, dest);
		}
		int giftId = obj.GiftId;
		// A GiftId of 0 is not written, so reading the stream back leaves GiftId as the target
		// instance already had it.
		if (giftId != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(giftId, dest);
		}
		string giftFacebookId = obj.GiftFacebookId;
		if (giftFacebookId != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(giftFacebookId, dest);
		}
		System.DateTime giftExpiration = obj.GiftExpiration;
		// There is no default check here, so field 11 is present for every Gift.
		// BclHelpers.WriteDateTime encodes it as a length-delimited value, which
		// BclHelpers.ReadDateTime decodes in the Gift Read overload.
		ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
		BclHelpers.WriteDateTime(giftExpiration, dest);
		bool giftIsDuplicate = obj.GiftIsDuplicate;
		// Only true is written. Because Read sets GiftIsDuplicate only when field 12 is present, a
		// false value reads back as whatever the target instance already holds. GiftIsClaimed in
		// field 13 behaves the same way.
		if (giftIsDuplicate)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(giftIsDuplicate, dest);
		}
		bool giftIsClaimed = obj.GiftIsClaimed;
		if (giftIsClaimed)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(giftIsClaimed, dest);
		}
	}

	/// <summary>
	/// Reads a Gift with the same lazy-create, merge and skip pattern as the DataGift reader. It
	/// uses the field numbers 1 to 13 written by the Gift Write overload above.
	/// </summary>
	private static BeltaZo.Domain.Entities.GameplayData.Gift Read(BeltaZo.Domain.Entities.GameplayData.Gift result, ProtoBuf.ProtoReader source)
	{
		// value carries the decoded transmission type from the inner switch to the assignment
		// after it. It is reassigned on every field-1 occurrence.
		BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes value = default(BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult, source);
						result = typedResult;
					}
					int transmissionValue = source.ReadInt32();
					// Wire number 0 becomes SendToFriend and 1 becomes PooledGift, the reverse of
					// the Write mapping. Any other number, for example 2, is passed to
					// ThrowEnumException together with the enum type.
					switch (transmissionValue)
					{
						case 0:
							value = BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes.SendToFriend;
							break;
						case 1:
							value = BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes.PooledGift;
							break;
						default:
							source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.GameplayData.Gift.GiftTransmissionTypes), transmissionValue);
							break;
					}
					result.GiftTransmissionType = value;
					continue;
				case 2:
					{
						if (result == null)
						{
							BeltaZo.Domain.Entities.GameplayData.Gift typedResult2 = new BeltaZo.Domain.Entities.GameplayData.Gift();
							ProtoReader.NoteObject(typedResult2, source);
							result = typedResult2;
						}
						// This uses the same sub-item framing and non-null replacement as DataGift
						// field 3, here merging into GiftReward.
						BeltaZo.Domain.Entities.GameplayData.RewardEntry sub = result.GiftReward;
						SubItemToken token = ProtoReader.StartSubItem(source);
						BeltaZo.Domain.Entities.GameplayData.RewardEntry obj = Read(sub, source);
						ProtoReader.EndSubItem(token, source);
						BeltaZo.Domain.Entities.GameplayData.RewardEntry value3 = obj;
						if (value3 != null)
						{
							result.GiftReward = value3;
						}
						continue;
					}
				case 3:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult3 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult3, source);
						result = typedResult3;
					}
					string s = source.ReadString();
					if (s != null)
					{
						result.SourceUserID = s;
					}
					continue;
				case 4:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult4 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult4, source);
						result = typedResult4;
					}
					string s2 = source.ReadString();
					if (s2 != null)
					{
						result.SourceFacebookUserID = s2;
					}
					continue;
				case 5:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult5 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult5, source);
						result = typedResult5;
					}
					string s3 = source.ReadString();
					if (s3 != null)
					{
						result.SourceFacebookUserName = s3;
					}
					continue;
				case 6:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult6 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult6, source);
						result = typedResult6;
					}
					string s4 = source.ReadString();
					if (s4 != null)
					{
						result.TargetUserID = s4;
					}
					continue;
				case 7:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult7 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult7, source);
						result = typedResult7;
					}
					string s5 = source.ReadString();
					if (s5 != null)
					{
						result.TargetFacebookUserID = s5;
					}
					continue;
				case 8:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult8 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult8, source);
						result = typedResult8;
					}
					string s6 = source.ReadString();
					if (s6 != null)
					{
						result.TargetFacebookUserName = s6;
					}
					continue;
				case 9:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult9 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult9, source);
						result = typedResult9;
					}
					int giftId = source.ReadInt32();
					result.GiftId = giftId;
					continue;
				case 10:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult10 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult10, source);
						result = typedResult10;
					}
					string s7 = source.ReadString();
					if (s7 != null)
					{
						result.GiftFacebookId = s7;
					}
					continue;
				case 11:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult11 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult11, source);
						result = typedResult11;
					}
					// This decodes the length-delimited DateTime that the Gift writer emits
					// unconditionally under field 11.
					System.DateTime dateTime = BclHelpers.ReadDateTime(source);
					result.GiftExpiration = dateTime;
					continue;
				case 12:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult12 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult12, source);
						result = typedResult12;
					}
					bool giftIsDuplicate = source.ReadBoolean();
					result.GiftIsDuplicate = giftIsDuplicate;
					continue;
				case 13:
					if (result == null)
					{
						BeltaZo.Domain.Entities.GameplayData.Gift typedResult13 = new BeltaZo.Domain.Entities.GameplayData.Gift();
						ProtoReader.NoteObject(typedResult13, source);
						result = typedResult13;
					}
					bool giftIsClaimed = source.ReadBoolean();
					result.GiftIsClaimed = giftIsClaimed;
					continue;
			}
			// Field numbers above 13, or any other unlisted number, are skipped by wire type after
			// the instance has been ensured.
			if (result == null)
			{
				BeltaZo.Domain.Entities.GameplayData.Gift typedResult14 = new BeltaZo.Domain.Entities.GameplayData.Gift();
				ProtoReader.NoteObject(typedResult14, source);
				result = typedResult14;
			}
			source.SkipField();
		}
		// When the stream had no fields and no instance was passed in, a new Gift is returned
		// rather than null.
		if (result == null)
		{
			BeltaZo.Domain.Entities.GameplayData.Gift typedResult15 = new BeltaZo.Domain.Entities.GameplayData.Gift();
			ProtoReader.NoteObject(typedResult15, source);
			result = typedResult15;
		}
		return result;
	}

	/// <summary>
	/// Writes a Charm under fields 1 to 10, omitting zero integers, zero enum values and null
	/// references. obj must not be null, because GetType is called on it.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.GameplayData.Charm obj, ProtoWriter dest)
	{
		// obj is viewed as object for the exact type comparison. Any subclass of Charm is then
		// rejected, as in the Gift writer.
		object obj2 = obj;
		if (obj2.GetType() != typeof(BeltaZo.Domain.Entities.GameplayData.Charm))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.GameplayData.Charm), obj2.GetType());
		}
		BeltaZo.Domain.Entities.Enums.CharmType charmType = obj.CharmType;
		// A CharmType whose underlying value is 0 is omitted, like the Gift transmission type.
		if (charmType != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The explicit switch fixes each member's wire number from None at 0 to Calendar
			// at 12. Any other value throws instead of writing an unmapped number.
			switch (charmType)
			{
				case BeltaZo.Domain.Entities.Enums.CharmType.None:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.DoubleCollector:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.TripleExpIntoCoins:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.DoubleLaser:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.DoubleX2:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.LowTournamentStakes:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.DoubleTournamentPoints:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.Card:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.Golden:
					ProtoWriter.WriteInt32(8, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.Pack:
					ProtoWriter.WriteInt32(9, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.Special:
					ProtoWriter.WriteInt32(10, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.VIP:
					ProtoWriter.WriteInt32(11, dest);
					break;
				case BeltaZo.Domain.Entities.Enums.CharmType.Calendar:
					ProtoWriter.WriteInt32(12, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, charmType);
					break;
			}
		}
		BeltaZo.Domain.Entities.Enums.CardTypes cardType = obj.CardType;
		if (cardType != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// Unlike CharmType, CardType is cast straight to its underlying int with no mapping
			// switch. Any value, including one with no named member, reaches the wire unchanged.
			// Changing the underlying values of CardTypes members therefore changes the encoded
			// stream.
			ProtoWriter.WriteInt32((int)cardType, dest);
		}
		int charmId = obj.CharmId;
		// Each integer field from here to field 9 follows one rule: a value of 0 writes nothing,
		// and any other value writes a varint header and the number.
		if (charmId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(charmId, dest);
		}
		int nextCharmId = obj.NextCharmId;
		if (nextCharmId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(nextCharmId, dest);
		}
		int piecesToMakeCharm = obj.PiecesToMakeCharm;
		if (piecesToMakeCharm != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(piecesToMakeCharm, dest);
		}
		int charmsToUpgradeToNextLevel = obj.CharmsToUpgradeToNextLevel;
		if (charmsToUpgradeToNextLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(charmsToUpgradeToNextLevel, dest);
		}
		string charmNextLevelText = obj.CharmNextLevelText;
		// As with the Gift strings, an empty CharmNextLevelText is still written, and only null is
		// left out.
		if (charmNextLevelText != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(charmNextLevelText, dest);
		}
		int replaceCharmId = obj.ReplaceCharmId;
		if (replaceCharmId != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(replaceCharmId, dest);
		}
		int charmGroupId = obj.CharmGroupId;
		if (charmGroupId != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(charmGroupId, dest);
		}
		BeltaZo.Domain.Entities.GameplayData.Item charmItem = obj.CharmItem;
		// CharmItem is framed as a nested message under field 10 and written by the Write overload
		// for Item. The token from StartSubItem must reach the matching EndSubItem, or the
		// length-delimited framing of field 10 is not closed.
		if (charmItem != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(charmItem, dest);
			Write(charmItem, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
}
