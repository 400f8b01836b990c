/*
 * Converts four domain types to and from the protobuf wire format as part of a precompiled
 * protobuf-net TypeModel: a login request (only read here), a monetization request, a jackpot
 * wheel reward entry and a progressive jackpot. Each Write emits tagged fields in ascending
 * field-number order, leaving off most fields that hold their default, and hands nested objects to
 * the matching Write overload inside a length-prefixed sub-item. Each Read loops over field
 * headers until the reader reports 0, creates its target lazily and passes nested fields to the
 * matching Read overload. Writer and reader must agree on the field numbers and enum codes used
 * here, because nothing else on the wire carries that mapping.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Fills a login request from the current message or sub-item, merging into obj when the caller
	/// passes one and otherwise creating it on the first field seen. Fields 1 and 4 are varint
	/// integers, and fields 2, 3 and 5 through 8 are strings; any other field number is skipped, so
	/// a message with extra fields still parses.
	/// </summary>
	private static BeltaZo.Domain.Entities.RequestData.LoginRequest Read(BeltaZo.Domain.Entities.RequestData.LoginRequest obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop; a
		// positive value is the field number of the next tagged value.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					// Creating and noting the object before reading the value registers it with
					// the reader's object tracking; the same guard repeats in every case because
					// fields may arrive in any order.
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					long num = reader.ReadInt64();
					obj.FacebookId = num;
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					string text = reader.ReadString();
					// A null string leaves the existing value in place rather than clearing it, so
					// merging into a populated obj keeps its earlier strings.
					if (text != null)
						obj.FacebookAccessToken = text;
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					text = reader.ReadString();
					if (text != null)
						obj.UserId = text;
					continue;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					int num2 = reader.ReadInt32();
					obj.UserCode = num2;
					continue;
				case 5:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					text = reader.ReadString();
					if (text != null)
						obj.Platform = text;
					continue;
				case 6:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					text = reader.ReadString();
					if (text != null)
						obj.DeviceId = text;
					continue;
				case 7:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					text = reader.ReadString();
					if (text != null)
						obj.DeviceAdId = text;
					continue;
				case 8:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					text = reader.ReadString();
					if (text != null)
						obj.HandoffTicket = text;
					continue;
				// SkipField consumes the unknown value using the wire type from its header, which
				// keeps the reader aligned on the next header.
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
					reader.SkipField();
					continue;
			}
		// An empty message never enters the switch, so the object is created here; the method
		// therefore never returns null.
		if (obj == null)
			ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.LoginRequest(), reader);
		return obj;
	}

	/// <summary>
	/// Serializes a monetization request as up to four fields: user id (1, string), network (2) and
	/// environment (3) as varint enum codes, and purchase data (4) as a nested message. Null
	/// strings, a null purchase and enum values equal to Sandbox are left off the wire.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.RequestData.MonetizationRequest obj, ProtoWriter writer)
	{
		// Only the exact type is accepted: a derived instance throws rather than being written
		// without its extra members.
		if (obj.GetType() != typeof(BeltaZo.Domain.Entities.RequestData.MonetizationRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.RequestData.MonetizationRequest), obj.GetType());
		string userId = obj.UserId;
		if (userId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(userId, writer);
		}
		BeltaZo.Domain.Entities.Enums.MonetizationNetwork network = obj.Network;
		// Sandbox is not written, so a reader that sees no field 2 keeps whatever Network its
		// target already holds.
		if (network != BeltaZo.Domain.Entities.Enums.MonetizationNetwork.Sandbox)
		{
			// The header for field 2 with the varint wire type encodes as (2 << 3) | 0 = 16; the
			// switch then maps each known member to a fixed wire code instead of relying on the
			// enum's underlying values.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			switch (network)
			{
				case BeltaZo.Domain.Entities.Enums.MonetizationNetwork.Sandbox:
					ProtoWriter.WriteInt32(0, writer);
					break;
				case BeltaZo.Domain.Entities.Enums.MonetizationNetwork.CafeBazaar:
					ProtoWriter.WriteInt32(1, writer);
					break;
				case BeltaZo.Domain.Entities.Enums.MonetizationNetwork.GooglePlay:
					ProtoWriter.WriteInt32(2, writer);
					break;
				case BeltaZo.Domain.Entities.Enums.MonetizationNetwork.AppStore:
					ProtoWriter.WriteInt32(3, writer);
					break;
				case BeltaZo.Domain.Entities.Enums.MonetizationNetwork.Yandex:
					ProtoWriter.WriteInt32(4, writer);
					break;
				// A value outside the listed members raises an exception from the writer instead
				// of emitting an unknown code.
				default:
					ProtoWriter.ThrowEnumException(writer, network);
					break;
			}
		}
		BeltaZo.Domain.Entities.Enums.MonetizationEnvironment environment = obj.Environment;
		if (environment != BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Sandbox)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			switch (environment)
			{
				case BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Sandbox:
					ProtoWriter.WriteInt32(0, writer);
					break;
				case BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Normal:
					ProtoWriter.WriteInt32(1, writer);
					break;
				case BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Editor:
					ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					ProtoWriter.ThrowEnumException(writer, environment);
					break;
			}
		}
		BeltaZo.Domain.Entities.Monetization.PurchaseData purchaseInfo = obj.PurchaseInfo;
		if (purchaseInfo != null)
		{
			// Field 4 uses the length-delimited wire type, giving the tag (4 << 3) | 2 = 34;
			// StartSubItem and EndSubItem wrap the nested write so its length prefix gets filled
			// in, and each token must be closed in order.
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(purchaseInfo, writer);
			Write(purchaseInfo, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Reads the fields written by the matching Write, mapping wire codes 0 to 4 for the network
	/// and 0 to 2 for the environment back to enum members, and rejecting any other code with an
	/// exception.
	/// </summary>
	private static BeltaZo.Domain.Entities.RequestData.MonetizationRequest Read(BeltaZo.Domain.Entities.RequestData.MonetizationRequest obj, ProtoReader reader)
	{
		// These locals only stage the decoded enum before it is assigned; each case sets them
		// before use.
		BeltaZo.Domain.Entities.Enums.MonetizationNetwork monetizationNetwork = default(BeltaZo.Domain.Entities.Enums.MonetizationNetwork);
		BeltaZo.Domain.Entities.Enums.MonetizationEnvironment monetizationEnvironment = default(BeltaZo.Domain.Entities.Enums.MonetizationEnvironment);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.MonetizationRequest(), reader);
					string text = reader.ReadString();
					if (text != null)
						obj.UserId = text;
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.MonetizationRequest(), reader);
					int num = reader.ReadInt32();
					// Example: a wire value of 5 reaches the default branch and throws before the
					// assignment below, so Network is never set to an undefined member.
					switch (num)
					{
						case 0:
							monetizationNetwork = BeltaZo.Domain.Entities.Enums.MonetizationNetwork.Sandbox;
							break;
						case 1:
							monetizationNetwork = BeltaZo.Domain.Entities.Enums.MonetizationNetwork.CafeBazaar;
							break;
						case 2:
							monetizationNetwork = BeltaZo.Domain.Entities.Enums.MonetizationNetwork.GooglePlay;
							break;
						case 3:
							monetizationNetwork = BeltaZo.Domain.Entities.Enums.MonetizationNetwork.AppStore;
							break;
						case 4:
							monetizationNetwork = BeltaZo.Domain.Entities.Enums.MonetizationNetwork.Yandex;
							break;
						default:
							reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.MonetizationNetwork), num);
							break;
					}
					obj.Network = monetizationNetwork;
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.MonetizationRequest(), reader);
					num = reader.ReadInt32();
					switch (num)
					{
						case 0:
							monetizationEnvironment = BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Sandbox;
							break;
						case 1:
							monetizationEnvironment = BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Normal;
							break;
						case 2:
							monetizationEnvironment = BeltaZo.Domain.Entities.Enums.MonetizationEnvironment.Editor;
							break;
						default:
							reader.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.MonetizationEnvironment), num);
							break;
					}
					obj.Environment = monetizationEnvironment;
					continue;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.MonetizationRequest(), reader);
					// The current PurchaseInfo is passed into the nested Read, so a repeated field
					// 4 merges into the existing instance instead of replacing it; the sub-item
					// token bounds the nested read.
					BeltaZo.Domain.Entities.Monetization.PurchaseData purchaseInfo = obj.PurchaseInfo;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					BeltaZo.Domain.Entities.Monetization.PurchaseData purchaseData = Read(purchaseInfo, reader);
					ProtoReader.EndSubItem(token, reader);
					BeltaZo.Domain.Entities.Monetization.PurchaseData purchaseInfo2 = purchaseData;
					// Only a non-null result is stored, so this field never clears an existing
					// PurchaseInfo.
					if (purchaseInfo2 != null)
						obj.PurchaseInfo = purchaseInfo2;
					continue;
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.MonetizationRequest(), reader);
					reader.SkipField();
					continue;
			}
		if (obj == null)
			ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.RequestData.MonetizationRequest(), reader);
		return obj;
	}

	/// <summary>
	/// Writes a wheel reward entry as id (1, varint), reward (2, nested message), chance (3,
	/// four-byte float) and golden flag (4, varint), each omitted when it is zero, null or false.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry))
			TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry), obj.GetType());
		int id = obj.Id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		BeltaZo.Domain.Entities.GameplayData.RewardEntry reward = obj.Reward;
		if (reward != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(reward, writer);
			Write(reward, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		float rewardChance = obj.RewardChance;
		// The float is compared with 0.0, so both zero and negative zero are omitted while NaN is
		// written; field 3 uses the Fixed32 wire type, tag (3 << 3) | 5 = 29, followed by four
		// bytes.
		if (rewardChance != 0.0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(rewardChance, writer);
		}
		bool isGoldenCharm = obj.IsGoldenCharm;
		// False is never written, so a reader merging into an object whose flag is already true
		// keeps it true.
		if (isGoldenCharm)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isGoldenCharm, writer);
		}
	}

	/// <summary>
	/// Rebuilds a wheel reward entry, merging the nested reward into any existing Reward and
	/// storing the id, float and flag exactly as read.
	/// </summary>
	private static BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry Read(BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry(), reader);
					int num = reader.ReadInt32();
					obj.Id = num;
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry(), reader);
					BeltaZo.Domain.Entities.GameplayData.RewardEntry reward = obj.Reward;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The RewardEntry Read receives the existing reward, so it either fills that
					// instance or creates a new one; the result replaces Reward only when it is
					// non-null.
					BeltaZo.Domain.Entities.GameplayData.RewardEntry rewardEntry = Read(reward, reader);
					ProtoReader.EndSubItem(token, reader);
					BeltaZo.Domain.Entities.GameplayData.RewardEntry reward2 = rewardEntry;
					if (reward2 != null)
						obj.Reward = reward2;
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry(), reader);
					float num2 = reader.ReadSingle();
					obj.RewardChance = num2;
					continue;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry(), reader);
					bool flag = reader.ReadBoolean();
					obj.IsGoldenCharm = flag;
					continue;
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry(), reader);
					reader.SkipField();
					continue;
			}
		if (obj == null)
			ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry(), reader);
		return obj;
	}

	/// <summary>
	/// Writes a progressive jackpot as thirteen fields in ascending order. The two dates are always
	/// written; each other field is skipped when it holds zero, false or Unknown.
	/// </summary>
	private static void Write(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot))
			TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot), obj.GetType());
		int id = obj.Id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		DateTime minActiveDate = obj.MinActiveDate;
		// Unlike the numeric fields, the dates have no default check: BclHelpers writes each one
		// as a nested length-delimited message, so fields 2 and 3 appear even for DateTime's
		// default value.
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		BclHelpers.WriteDateTime(minActiveDate, writer);
		DateTime maxActiveDate = obj.MaxActiveDate;
		ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
		BclHelpers.WriteDateTime(maxActiveDate, writer);
		long activeTime = obj.ActiveTime;
		// Longs go out as varints: a value from 0 to 127, such as 60, takes one byte after its
		// header byte (4 << 3 = 32), while any negative value takes ten bytes.
		if (activeTime != 0L)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(activeTime, writer);
		}
		long creditsPerSecond = obj.CreditsPerSecond;
		if (creditsPerSecond != 0L)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt64(creditsPerSecond, writer);
		}
		long minJackpotAmount = obj.MinJackpotAmount;
		if (minJackpotAmount != 0L)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt64(minJackpotAmount, writer);
		}
		long maxJackpotAmount = obj.MaxJackpotAmount;
		if (maxJackpotAmount != 0L)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(maxJackpotAmount, writer);
		}
		bool resetOnCompletion = obj.ResetOnCompletion;
		if (resetOnCompletion)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(resetOnCompletion, writer);
		}
		bool isRandomlyPlaced = obj.IsRandomlyPlaced;
		if (isRandomlyPlaced)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isRandomlyPlaced, writer);
		}
		BeltaZo.Domain.Entities.Enums.CardTypes cardPlacement = obj.CardPlacement;
		// Unknown is the value treated as the default here and is omitted; every other CardTypes
		// value is cast to int and written unchecked.
		if (cardPlacement != BeltaZo.Domain.Entities.Enums.CardTypes.Unknown)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)cardPlacement, writer);
		}
		int minPlayerLevel = obj.MinPlayerLevel;
		// WriteInt32 writes a negative level as a sign-extended ten-byte varint; zero is omitted
		// like the other integers.
		if (minPlayerLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(minPlayerLevel, writer);
		}
		int maxPlayerLevel = obj.MaxPlayerLevel;
		if (maxPlayerLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxPlayerLevel, writer);
		}
		bool isFeaturedCard = obj.IsFeaturedCard;
		if (isFeaturedCard)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isFeaturedCard, writer);
		}
	}

	/// <summary>
	/// Reads a progressive jackpot, assigning each field as it arrives; fields missing from the
	/// message leave the target's current values untouched, so a newly created object keeps
	/// whatever its constructor set.
	/// </summary>
	private static BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot Read(BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			switch (fieldNumber)
			{
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					int num = reader.ReadInt32();
					obj.Id = num;
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					// BclHelpers.ReadDateTime consumes the nested date message that WriteDateTime
					// produced.
					DateTime minActiveDate = BclHelpers.ReadDateTime(reader);
					obj.MinActiveDate = minActiveDate;
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					// The same local is reused for the maximum date; it only carries the value
					// from the reader to MaxActiveDate.
					minActiveDate = BclHelpers.ReadDateTime(reader);
					obj.MaxActiveDate = minActiveDate;
					continue;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					long num2 = reader.ReadInt64();
					obj.ActiveTime = num2;
					continue;
				case 5:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					num2 = reader.ReadInt64();
					obj.CreditsPerSecond = num2;
					continue;
				case 6:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					num2 = reader.ReadInt64();
					obj.MinJackpotAmount = num2;
					continue;
				case 7:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					num2 = reader.ReadInt64();
					obj.MaxJackpotAmount = num2;
					continue;
				case 8:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					bool flag = reader.ReadBoolean();
					obj.ResetOnCompletion = flag;
					continue;
				case 9:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					flag = reader.ReadBoolean();
					obj.IsRandomlyPlaced = flag;
					continue;
				case 10:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					// The wire integer is cast to CardTypes with no range check, so a code with no
					// matching member is stored as it is, whereas the monetization enums throw in
					// that case.
					BeltaZo.Domain.Entities.Enums.CardTypes cardPlacement = (BeltaZo.Domain.Entities.Enums.CardTypes)reader.ReadInt32();
					obj.CardPlacement = cardPlacement;
					continue;
				case 11:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					num = reader.ReadInt32();
					obj.MinPlayerLevel = num;
					continue;
				case 12:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					num = reader.ReadInt32();
					obj.MaxPlayerLevel = num;
					continue;
				case 13:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					flag = reader.ReadBoolean();
					obj.IsFeaturedCard = flag;
					continue;
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
					reader.SkipField();
					continue;
			}
		// As in the other readers, an empty jackpot message still yields a new object rather than
		// null.
		if (obj == null)
			ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.ProgJackpot.ProgressiveJackpot(), reader);
		return obj;
	}
}
