/*
 * Serializes a user's gift status with protobuf-net. Write emits each item of GiftEntries as its
 * own length-delimited field 1, and calls the entry writer inside a sub-item. Read rebuilds that
 * list, calling the entry reader once per item. The entry writer emits five numbered fields, and
 * the entry reader maps them back onto properties. Both readers create their instance only on
 * demand, register it with NoteObject, and skip unrecognised fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Dynamic;
using BeltaZo.Domain.Entities.UserData;

public sealed partial class ProtoSerializer : TypeModel
{
	private static void Write(UserGiftStatus instance, ProtoWriter writer)
	{
		// Only the exact type is accepted, so a derived instance throws instead of being written
		// as the base type.
		if(((object) instance).GetType() != typeof(UserGiftStatus)) ThrowUnexpectedSubtype(typeof(UserGiftStatus), ((object) instance).GetType());
		var giftEntries = instance.GiftEntries;
		if(giftEntries != null)
		{
			foreach (UserGiftStatusEntry entry in giftEntries)
			{
				// The field is repeated but not packed, so a null or empty list writes nothing.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				var token = ProtoWriter.StartSubItem(entry, writer);
				Write(entry, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	private static UserGiftStatus Read(UserGiftStatus instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1 /* GiftEntries */)
			{
				// The instance is created even for skipped fields, so a message holding only
				// unknown fields still yields an object.
				if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatus(), reader);
				reader.SkipField();
				continue;
			}
			if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatus(), reader);
			var oldList = instance.GiftEntries;
			// Items are appended to any list the instance already holds. For example, an existing
			// list of 2 that reads 3 items ends with 5.
			var newList = oldList ?? new List<UserGiftStatusEntry>();
			var listFieldNumber = reader.FieldNumber;
			// The first item's header was already read by the outer loop, hence do-while.
			// TryReadFieldHeader advances only when the next header is again field 1.
			do
			{
				var token = ProtoReader.StartSubItem(reader);
				var newItem = Read(default(UserGiftStatusEntry), reader);
				ProtoReader.EndSubItem(token, reader);
				newList.Add(newItem);
			} while (reader.TryReadFieldHeader(listFieldNumber));
			// A reused list is already attached to the instance, so the setter runs only for a
			// newly created list.
			var finalList = (object)oldList == (object)newList ? null : newList;
			if(finalList != null) instance.GiftEntries = finalList;
		}
		// A message with no fields at all still returns a new instance, never null.
		if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatus(), reader);
		return instance;
	}

	private static void Write(UserGiftStatusEntry instance, ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(UserGiftStatusEntry)) ThrowUnexpectedSubtype(typeof(UserGiftStatusEntry), ((object) instance).GetType());
		var id = instance.Id;
		// Zero is omitted, and the reader then leaves Id at its default of 0.
		if(id != default(int))
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		var cooldownTime = instance.CooldownTime;
		// Unlike the int fields, both DateTime fields are always written, even when they hold the
		// default value.
		ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
		BclHelpers.WriteDateTime(cooldownTime, writer);
		var giftsRequested = instance.GiftsRequested;
		if(giftsRequested != default(int))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(giftsRequested, writer);
		}
		var giftsReceivedCooldownTime = instance.GiftsReceivedCooldownTime;
		ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
		BclHelpers.WriteDateTime(giftsReceivedCooldownTime, writer);
		var giftsReceived = instance.GiftsReceived;
		if(giftsReceived != default(int))
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(giftsReceived, writer);
		}
	}

	private static UserGiftStatusEntry Read(UserGiftStatusEntry instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber)
			{
				case 1: // Id
				{
					if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
					var newId = reader.ReadInt32();
					instance.Id = newId;
					break;
				}
				case 2: // CooldownTime
				{
					if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
					var newCooldownTime = BclHelpers.ReadDateTime(reader);
					instance.CooldownTime = newCooldownTime;
					break;
				}
				case 3: // GiftsRequested
				{
					if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
					var newGiftsRequested = reader.ReadInt32();
					instance.GiftsRequested = newGiftsRequested;
					break;
				}
				case 4: // GiftsReceivedCooldownTime
				{
					if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
					var newGiftsReceivedCooldownTime = BclHelpers.ReadDateTime(reader);
					instance.GiftsReceivedCooldownTime = newGiftsReceivedCooldownTime;
					break;
				}
				case 5: // GiftsReceived
				{
					if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
					var newGiftsReceived = reader.ReadInt32();
					instance.GiftsReceived = newGiftsReceived;
					break;
				}
				default:
				{
					if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
					// Unknown field numbers are discarded, so the other fields still load.
					reader.SkipField();
					break;
				}
			}
		}
		if(instance == null) ProtoReader.NoteObject(instance = new UserGiftStatusEntry(), reader);
		return instance;
	}
}
