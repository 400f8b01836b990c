/*
 * Converts the child game item hierarchy to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. On write, the concrete subtype's own fields go first as a nested
 * sub-message under a tag from 302 to 309. The shared Id, ParentId and Index fields follow at the
 * outer level. On read, the outer loop picks the subtype from whichever sub-message tag appears.
 * If base fields arrived earlier, the object read so far is turned into that subtype by merging.
 * Each Read creates its object lazily and registers it with the reader before filling it.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Slotscraft;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Picks one of eight sub-message tags by an `is` test, so a subclass of a listed type takes
	/// the tag of the first branch it matches. The matching per-type Write runs inside
	/// StartSubItem/EndSubItem, which frame its fields as one length-delimited block. The three
	/// base fields are then written after that block, outside it.
	/// </summary>
	private static void Write(BaseChildGameItem item, ProtoWriter writer)
	{
		// Each branch reuses the same token, so every StartSubItem is closed by its own EndSubItem
		// before the next field is written.
		ProtoBuf.SubItemToken token;
		if (item is BaseSpell)
		{
			ProtoWriter.WriteFieldHeader(302, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((BaseSpell)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is Ingredient)
		{
			ProtoWriter.WriteFieldHeader(303, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((Ingredient)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is SpawnItem)
		{
			ProtoWriter.WriteFieldHeader(304, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((SpawnItem)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is ZoneLocation)
		{
			ProtoWriter.WriteFieldHeader(305, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((ZoneLocation)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is QuestObjective)
		{
			ProtoWriter.WriteFieldHeader(306, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((QuestObjective)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is VIPAttribute)
		{
			ProtoWriter.WriteFieldHeader(307, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((VIPAttribute)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is PushNotificationTriggerType)
		{
			ProtoWriter.WriteFieldHeader(308, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((PushNotificationTriggerType)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else

		if (item is QuestPrereq)
		{
			ProtoWriter.WriteFieldHeader(309, WireType.String, writer);
			token = ProtoWriter.StartSubItem(null, writer);
			Write((QuestPrereq)item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		else
		{
			// An item whose runtime type is not in the list and is not exactly BaseChildGameItem
			// is rejected instead of being silently written as a base item.
			if (item.GetType() != typeof(BaseChildGameItem))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BaseChildGameItem), item.GetType());
			}
		}
		// Zero values are left out, as proto3-style defaults are; a reader that never sees tags
		// 1–3 keeps whatever Id, ParentId and Index the object already has. Example: Id 5,
		// ParentId 0 and Index 2 write only tags 1 and 3.
		int id;
		id = item.Id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int parentId;
		parentId = item.ParentId;
		if (parentId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(parentId, writer);
		}
		int index;
		index = item.Index;
		if (index != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(index, writer);
		}
	}

	/// <summary>
	/// Tags can arrive in any order, so the object may start out as a plain BaseChildGameItem and
	/// be swapped for a subtype later. Example: Id 5 (tag 1) arrives before tag 303, so a
	/// BaseChildGameItem holding Id 5 is made first. Then an Ingredient is created and the Id is
	/// merged into it, and the Ingredient is returned.
	/// </summary>
	private static BaseChildGameItem Read(BaseChildGameItem item, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				// The base object is created only when a base field is the first thing seen.
				// NoteObject registers the new instance with the reader before any value is
				// assigned.
				if (item == null)
				{
					BaseChildGameItem created;
					created = new BaseChildGameItem();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				int value;
				value = reader.ReadInt32();
				item.Id = value;
			}
			else

			if (field == 2)
			{
				if (item == null)
				{
					BaseChildGameItem created;
					created = new BaseChildGameItem();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				int value;
				value = reader.ReadInt32();
				item.ParentId = value;
			}
			else

			if (field == 3)
			{
				if (item == null)
				{
					BaseChildGameItem created;
					created = new BaseChildGameItem();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				int value;
				value = reader.ReadInt32();
				item.Index = value;
			}
			else

			if (field == 302)
			{
				// When an object already exists but is not a BaseSpell, a fresh BaseSpell is
				// registered and ProtoReader.Merge carries the values read so far into it. When
				// item is null, nothing is created here, and the nested Read builds the BaseSpell
				// itself.
				if (item != null && !(item is BaseSpell))
				{
					BaseSpell target;
					target = new BaseSpell();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				BaseSpell current;
				// If item is null this cast yields null, which the nested Read treats as "create a
				// new instance".
				current = (BaseSpell)item;
				ProtoBuf.SubItemToken token;
				// The subtype's fields are read inside the sub-item boundary; EndSubItem checks
				// that the nested Read consumed exactly the framed block.
				token = ProtoReader.StartSubItem(reader);
				BaseSpell result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				// The returned subtype object replaces item, so later base tags (1–3) are stored
				// on the subtype instance.
				item = result;
			}
			else

			if (field == 303)
			{
				// Same conversion as for tag 302: an existing object of another type is merged
				// into a new Ingredient so that earlier base fields are kept.
				if (item != null && !(item is Ingredient))
				{
					Ingredient target;
					target = new Ingredient();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				Ingredient current;
				current = (Ingredient)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				Ingredient result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else

			if (field == 304)
			{
				// Tag 304 converts the object read so far into a SpawnItem by merging, in the same
				// way.
				if (item != null && !(item is SpawnItem))
				{
					SpawnItem target;
					target = new SpawnItem();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				SpawnItem current;
				current = (SpawnItem)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				SpawnItem result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else

			if (field == 305)
			{
				// Tags 305–309 repeat the same pattern, each for its own subtype.
				if (item != null && !(item is ZoneLocation))
				{
					ZoneLocation target;
					target = new ZoneLocation();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				ZoneLocation current;
				current = (ZoneLocation)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				ZoneLocation result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else

			if (field == 306)
			{
				if (item != null && !(item is QuestObjective))
				{
					QuestObjective target;
					target = new QuestObjective();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				QuestObjective current;
				current = (QuestObjective)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				QuestObjective result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else

			if (field == 307)
			{
				if (item != null && !(item is VIPAttribute))
				{
					VIPAttribute target;
					target = new VIPAttribute();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				VIPAttribute current;
				current = (VIPAttribute)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				VIPAttribute result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else

			if (field == 308)
			{
				if (item != null && !(item is PushNotificationTriggerType))
				{
					PushNotificationTriggerType target;
					target = new PushNotificationTriggerType();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				PushNotificationTriggerType current;
				current = (PushNotificationTriggerType)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				PushNotificationTriggerType result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else

			if (field == 309)
			{
				if (item != null && !(item is QuestPrereq))
				{
					QuestPrereq target;
					target = new QuestPrereq();
					ProtoReader.NoteObject(target, reader);
					item = (BaseChildGameItem)ProtoReader.Merge(reader, item, target);
				}
				QuestPrereq current;
				current = (QuestPrereq)item;
				ProtoBuf.SubItemToken token;
				token = ProtoReader.StartSubItem(reader);
				QuestPrereq result;
				result = Read(current, reader);
				ProtoReader.EndSubItem(token, reader);
				item = result;
			}
			else
			{
				// Unknown tags still force an instance to exist before SkipField discards the
				// value, so the caller never gets null back for a message that had content.
				if (item == null)
				{
					BaseChildGameItem created;
					created = new BaseChildGameItem();
					ProtoReader.NoteObject(created, reader);
					item = created;
				}
				reader.SkipField();
			}
		}
		// An empty message (no fields at all) still produces a default BaseChildGameItem rather
		// than null.
		if (item == null)
		{
			BaseChildGameItem created;
			created = new BaseChildGameItem();
			ProtoReader.NoteObject(created, reader);
			item = created;
		}
		return item;
	}

	/// <summary>
	/// Writes the Ingredient-specific fields, which the caller frames as the body of sub-message
	/// 303.
	/// </summary>
	private static void Write(Ingredient ingredient, ProtoWriter writer)
	{
		// Only the exact Ingredient type is accepted here; a further subclass would lose its own
		// fields, so it throws instead.
		if (ingredient.GetType() != typeof(Ingredient))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Ingredient), ingredient.GetType());
		}
		RewardType ingredientType;
		ingredientType = ingredient.IngredientType;
		// The enum is written as its int value and skipped when it equals the zero-valued default
		// of RewardType.
		if (ingredientType != default(RewardType))
		{
			ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)ingredientType, writer);
		}
		int ingredientId;
		ingredientId = ingredient.IngredientId;
		if (ingredientId != 0)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
			ProtoWriter.WriteInt32(ingredientId, writer);
		}
		int quantity;
		quantity = ingredient.Quantity;
		if (quantity != 0)
		{
			ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
			ProtoWriter.WriteInt32(quantity, writer);
		}
	}

	/// <summary>
	/// Reads the body of sub-message 303. Tags 50–52 are local to this sub-message, which is why
	/// SpawnItem can reuse the same numbers without clashing.
	/// </summary>
	private static Ingredient Read(Ingredient ingredient, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			RewardType rewardType;
			if (field == 50)
			{
				if (ingredient == null)
				{
					Ingredient created;
					created = new Ingredient();
					ProtoReader.NoteObject(created, reader);
					ingredient = created;
				}
				// The int read from the wire is cast straight to RewardType without a range check,
				// so values outside the declared members are kept as they are.
				rewardType = (RewardType)reader.ReadInt32();
				ingredient.IngredientType = rewardType;
			}
			else

			if (field == 51)
			{
				if (ingredient == null)
				{
					Ingredient created;
					created = new Ingredient();
					ProtoReader.NoteObject(created, reader);
					ingredient = created;
				}
				int value;
				value = reader.ReadInt32();
				ingredient.IngredientId = value;
			}
			else

			if (field == 52)
			{
				if (ingredient == null)
				{
					Ingredient created;
					created = new Ingredient();
					ProtoReader.NoteObject(created, reader);
					ingredient = created;
				}
				int value;
				value = reader.ReadInt32();
				ingredient.Quantity = value;
			}
			else
			{
				// An unknown tag still creates the Ingredient before the value is skipped, so a
				// sub-message holding only unrecognised fields yields an empty Ingredient.
				if (ingredient == null)
				{
					Ingredient created;
					created = new Ingredient();
					ProtoReader.NoteObject(created, reader);
					ingredient = created;
				}
				reader.SkipField();
			}
		}
		// A sub-message with no fields at all still returns a fresh, registered Ingredient.
		if (ingredient == null)
		{
			Ingredient created;
			created = new Ingredient();
			ProtoReader.NoteObject(created, reader);
			ingredient = created;
		}
		return ingredient;
	}

	/// <summary>
	/// Writes the SpawnItem body for sub-message 304. Each value is written only when it differs
	/// from its type's default, so an all-default SpawnItem produces an empty sub-message.
	/// </summary>
	private static void Write(SpawnItem spawnItem, ProtoWriter writer)
	{
		// As with Ingredient, only the exact SpawnItem type is written; a subclass throws.
		if (spawnItem.GetType() != typeof(SpawnItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SpawnItem), spawnItem.GetType());
		}
		RewardType rewardType;
		rewardType = spawnItem.RewardType;
		if (rewardType != default(RewardType))
		{
			ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)rewardType, writer);
		}
		int rewardItemId;
		rewardItemId = spawnItem.RewardItemId;
		if (rewardItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardItemId, writer);
		}
		int minQuantity;
		minQuantity = spawnItem.MinQuantity;
		if (minQuantity != 0)
		{
			ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
			ProtoWriter.WriteInt32(minQuantity, writer);
		}
		int maxQuantity;
		maxQuantity = spawnItem.MaxQuantity;
		if (maxQuantity != 0)
		{
			ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxQuantity, writer);
		}
		double chance;
		chance = spawnItem.Chance;
		// Chance uses the fixed 8-byte double encoding. Because -0.0 compares equal to 0 it is not
		// written, while NaN compares unequal and is written.
		if (chance != 0)
		{
			ProtoWriter.WriteFieldHeader(54, WireType.Fixed64, writer);
			ProtoWriter.WriteDouble(chance, writer);
		}
		bool alwaysRoll;
		alwaysRoll = spawnItem.AlwaysRoll;
		// The flag is written only when true; false is the default and is left out.
		if (alwaysRoll)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(alwaysRoll, writer);
		}
		TimeSpan startTime;
		startTime = spawnItem.StartTime;
		// TimeSpan values go through BclHelpers as a nested length-delimited value, which is why
		// the wire type here is String. TimeSpan.Zero is left out, so a zero start time comes back
		// as the reader's existing value.
		if (startTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
			BclHelpers.WriteTimeSpan(startTime, writer);
		}
		TimeSpan endTime;
		endTime = spawnItem.EndTime;
		if (endTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
			BclHelpers.WriteTimeSpan(endTime, writer);
		}
		bool despawnAtStartTime;
		// The flag is written only when true, like AlwaysRoll.
		despawnAtStartTime = spawnItem.DespawnAtStartTime;
		if (despawnAtStartTime)
		{
			ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(despawnAtStartTime, writer);
		}
	}

	/// <summary>
	/// Reads tags 50–58 into a SpawnItem, creating and registering the instance on the first field
	/// seen. Tags missing from the wire leave the corresponding properties at their initial values.
	/// </summary>
	private static SpawnItem Read(SpawnItem spawnItem, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			RewardType rewardType;
			if (field == 50)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				// The enum value is cast without validation, matching the Ingredient reader.
				rewardType = (RewardType)reader.ReadInt32();
				spawnItem.RewardType = rewardType;
			}
			else

			if (field == 51)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				int value;
				value = reader.ReadInt32();
				spawnItem.RewardItemId = value;
			}
			else

			if (field == 52)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				int value;
				value = reader.ReadInt32();
				spawnItem.MinQuantity = value;
			}
			else

			if (field == 53)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				int value;
				value = reader.ReadInt32();
				spawnItem.MaxQuantity = value;
			}
			else

			if (field == 54)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				double value;
				// Reads the fixed 8-byte double written for tag 54.
				value = reader.ReadDouble();
				spawnItem.Chance = value;
			}
			else

			if (field == 55)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				bool value;
				value = reader.ReadBoolean();
				spawnItem.AlwaysRoll = value;
			}
			else

			if (field == 56)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				TimeSpan value;
				// BclHelpers decodes the nested TimeSpan value that the writer produced for tag
				// 56; tag 57 uses the same decoding.
				value = BclHelpers.ReadTimeSpan(reader);
				spawnItem.StartTime = value;
			}
			else

			if (field == 57)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				TimeSpan value;
				value = BclHelpers.ReadTimeSpan(reader);
				spawnItem.EndTime = value;
			}
			else

			if (field == 58)
			{
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				bool value;
				value = reader.ReadBoolean();
				spawnItem.DespawnAtStartTime = value;
			}
			else
			{
				// Unknown tags are skipped only after the SpawnItem exists, so the result is never
				// null once any field has been seen.
				if (spawnItem == null)
				{
					SpawnItem created;
					created = new SpawnItem();
					ProtoReader.NoteObject(created, reader);
					spawnItem = created;
				}
				reader.SkipField();
			}
		}
		// A SpawnItem sub-message with no fields yields a new default instance.
		if (spawnItem == null)
		{
			SpawnItem created;
			created = new SpawnItem();
			ProtoReader.NoteObject(created, reader);
			spawnItem = created;
		}
		return spawnItem;
	}
}
