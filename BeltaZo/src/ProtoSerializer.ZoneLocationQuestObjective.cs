/*
 * Converts ZoneLocation and QuestObjective objects to and from protobuf-net's wire format by hand,
 * as part of the ProtoSerializer type model. Each Write first checks the object's exact runtime
 * type. It then writes fields in ascending number from 50 and skips any that hold their default,
 * so on a round trip those properties keep whatever the parameterless constructor sets. Each Read
 * loops over field headers until the reader reports the end of the current message, creating its
 * target object on first need and registering it with the reader. ZoneLocation nests its Prereqs
 * list as length-prefixed sub-messages, handled by the ZoneLocationPrereq overloads of Write and
 * Read.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Writes only the fields of the message and no length or framing for itself, so any enclosing
	/// header and sub-item token are up to the caller, just as this method does for each prereq
	/// below.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation obj, global::ProtoBuf.ProtoWriter dest)
	{
		// obj must be non-null because GetType on null throws; a derived type is rejected because
		// only ZoneLocation's own members have field numbers here.
		if (obj.GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation), obj.GetType());
		}
		global::BeltaZo.Domain.Entities.Enums.RewardType entityType = obj.EntityType;
		// RewardType is cast straight to int with no range check, unlike CompleteAction below, so
		// any numeric value, named or not, goes on the wire; zero is omitted.
		if (entityType != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)entityType, dest);
		}
		// Plain ints go out as varints via WriteInt32; a negative value is sign-extended and takes
		// the full ten-byte varint form.
		int entityItemId = obj.EntityItemId;
		if (entityItemId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(entityItemId, dest);
		}
		int cooldown = obj.Cooldown;
		if (cooldown != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(cooldown, dest);
		}
		// TimeSpan uses BclHelpers' nested-message encoding, hence WireType.String
		// (length-delimited) rather than Variant; TimeSpan.Zero counts as the default and is
		// omitted.
		TimeSpan spawnStartTime = obj.SpawnStartTime;
		if (spawnStartTime != TimeSpan.Zero)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.BclHelpers.WriteTimeSpan(spawnStartTime, dest);
		}
		TimeSpan spawnEndTime = obj.SpawnEndTime;
		if (spawnEndTime != TimeSpan.Zero)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.BclHelpers.WriteTimeSpan(spawnEndTime, dest);
		}
		int spawnDuration = obj.SpawnDuration;
		if (spawnDuration != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(spawnDuration, dest);
		}
		int maxCooldown = obj.MaxCooldown;
		if (maxCooldown != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxCooldown, dest);
		}
		// Booleans are written only when true, so false and absent read back the same way.
		bool spawnOnce = obj.SpawnOnce;
		if (spawnOnce)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(spawnOnce, dest);
		}
		global::BeltaZo.Domain.Entities.Enums.LinkedActionType completeAction = obj.CompleteAction;
		// Only a non-zero CompleteAction gets a header. The switch then pins each named member to
		// a fixed wire code from 0 to 9, so the stored codes do not depend on the enum's declared
		// values. A value with no named member throws instead of writing an unreadable code.
		if (completeAction != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, dest);
			switch (completeAction)
			{
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.None:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.Despawn:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.AccessLocation:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.CompleteQuest:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.UpdateQuestObjective:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.TriggerBoss:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.AddToScratchCard:
				global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.StartScratchCard:
				global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.RevealAll:
				global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.LinkedActionType.Quest:
				global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, completeAction);
				break;
			}
		}
		global::BeltaZo.Domain.Entities.Enums.RewardType completeEntityType = obj.CompleteEntityType;
		if (completeEntityType != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)completeEntityType, dest);
		}
		int completeItemId = obj.CompleteItemId;
		if (completeItemId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(completeItemId, dest);
		}
		int completeAmount = obj.CompleteAmount;
		if (completeAmount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(completeAmount, dest);
		}
		// A null list and an empty list both write nothing, so the reader sees no field 62 and
		// leaves Prereqs as the constructor set it; otherwise each element becomes its own
		// field-62 entry.
		if (obj.Prereqs != null)
		{
			foreach (global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq item in obj.Prereqs)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.String, dest);
				// StartSubItem opens the length-prefixed block that WireType.String requires, and
				// its token must go back to EndSubItem after the nested Write, which resolves to
				// the ZoneLocationPrereq overload through the item's static type.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int accessAmount = obj.AccessAmount;
		if (accessAmount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(accessAmount, dest);
		}
		int entityAmount = obj.EntityAmount;
		if (entityAmount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(entityAmount, dest);
		}
		// A null string is omitted, while an empty string is still written, as a zero-length
		// field.
		string prefabName = obj.PrefabName;
		if (prefabName != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(prefabName, dest);
		}
		bool requireAllPrereqs = obj.RequireAllPrereqs;
		if (requireAllPrereqs)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(requireAllPrereqs, dest);
		}
		int preConversationId = obj.PreConversationId;
		if (preConversationId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(preConversationId, dest);
		}
		int postConversationId = obj.PostConversationId;
		if (postConversationId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(postConversationId, dest);
		}
	}

	/// <summary>
	/// Fills obj when one is given and merges into it: fields present in the stream overwrite
	/// properties, and absent ones keep their values. With null, it builds a new ZoneLocation.
	/// Callers must use the returned object, since it may differ from the argument.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation Read(global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation obj, global::ProtoBuf.ProtoReader source)
	{
		// Scratch local for the enum switch in case 58; every path that reaches the assignment
		// sets it first, so its default value never reaches obj.
		global::BeltaZo.Domain.Entities.Enums.LinkedActionType completeAction = default(global::BeltaZo.Domain.Entities.Enums.LinkedActionType);
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; every recognised case ends in continue, so only unknown field numbers fall out of
		// the switch to the skip below.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 50:
				// The same create-and-NoteObject block repeats in every case because any field may
				// arrive first; NoteObject registers the new instance with the reader as soon as
				// it exists.
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// The int is cast to RewardType without validation, matching the writer, so
				// unnamed values are kept as they are.
				obj.EntityType = (global::BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
				continue;
			case 51:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.EntityItemId = value;
				continue;
			}
			case 52:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.Cooldown = value;
				continue;
			}
			case 53:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Counterpart of WriteTimeSpan: the value is decoded from the length-delimited
				// sub-message, not from a single varint.
				TimeSpan spawnStartTime = global::ProtoBuf.BclHelpers.ReadTimeSpan(source);
				obj.SpawnStartTime = spawnStartTime;
				continue;
			}
			case 54:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				TimeSpan spawnEndTime = global::ProtoBuf.BclHelpers.ReadTimeSpan(source);
				obj.SpawnEndTime = spawnEndTime;
				continue;
			}
			case 55:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.SpawnDuration = value;
				continue;
			}
			case 56:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.MaxCooldown = value;
				continue;
			}
			case 57:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				bool spawnOnce = source.ReadBoolean();
				obj.SpawnOnce = spawnOnce;
				continue;
			}
			case 58:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				// Codes other than 0–9 throw instead of producing an undefined LinkedActionType.
				// This mirrors the writer's check.
				switch (value)
				{
				case 0:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.None;
					break;
				case 1:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.Despawn;
					break;
				case 2:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.AccessLocation;
					break;
				case 3:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.CompleteQuest;
					break;
				case 4:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.UpdateQuestObjective;
					break;
				case 5:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.TriggerBoss;
					break;
				case 6:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.AddToScratchCard;
					break;
				case 7:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.StartScratchCard;
					break;
				case 8:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.RevealAll;
					break;
				case 9:
					completeAction = global::BeltaZo.Domain.Entities.Enums.LinkedActionType.Quest;
					break;
				default:
					source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.LinkedActionType), value);
					break;
				}
				// Reached only when the switch assigned a named member, because the default branch
				// throws.
				obj.CompleteAction = completeAction;
				continue;
			}
			case 59:
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				obj.CompleteEntityType = (global::BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
				continue;
			case 60:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.CompleteItemId = value;
				continue;
			}
			case 61:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.CompleteAmount = value;
				continue;
			}
			case 62:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// An existing Prereqs list is reused and appended to, so reading into a populated
				// object adds to its prereqs instead of replacing them.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq> prereqs = obj.Prereqs;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq> originalPrereqs = prereqs;
				// A new list is made only when none exists; originalPrereqs records which of the
				// two cases applied.
				if (prereqs == null)
				{
					prereqs = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq>();
				}
				// FieldNumber is 62 here and is kept so TryReadFieldHeader can consume consecutive
				// field-62 entries in one pass. Example: headers 62, 62, 63 add two prereqs;
				// TryReadFieldHeader then sees 63, leaves it unread and returns false, and the
				// outer loop handles 63 next. A later, non-adjacent 62 re-enters this case and
				// appends to the same list.
				int field = source.FieldNumber;
				do
				{
					// StartSubItem bounds the nested Read to this prereq's length prefix, and
					// EndSubItem restores the outer message's bounds. Passing null makes the
					// nested Read create a fresh ZoneLocationPrereq for every entry.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq prereq = Read((global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocationPrereq)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					prereqs.Add(prereq);
				}
				while (source.TryReadFieldHeader(field));
				// The setter runs only when a new list was created, because a reused list is
				// already referenced by obj.
				if (originalPrereqs != prereqs)
				{
					obj.Prereqs = prereqs;
				}
				continue;
			}
			case 63:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.AccessAmount = value;
				continue;
			}
			case 64:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.EntityAmount = value;
				continue;
			}
			case 65:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// A null result leaves PrefabName unchanged instead of overwriting it with null;
				// an empty string is stored as empty.
				string prefabName = source.ReadString();
				if (prefabName != null)
				{
					obj.PrefabName = prefabName;
				}
				continue;
			}
			case 66:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				bool requireAllPrereqs = source.ReadBoolean();
				obj.RequireAllPrereqs = requireAllPrereqs;
				continue;
			}
			case 67:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.PreConversationId = value;
				continue;
			}
			case 68:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.PostConversationId = value;
				continue;
			}
			}
			// An unknown field number still forces creation of obj, and then the whole field is
			// skipped according to its wire type, so input carrying extra field numbers still
			// reads, minus those fields.
			if (obj == null)
			{
				global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.SkipField();
		}
		// A message with no fields at all still yields a fresh ZoneLocation, so this Read never
		// returns null.
		if (obj == null)
		{
			global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation created = new global::BeltaZo.Domain.Entities.Slotscraft.ZoneLocation();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Uses the same scheme as the ZoneLocation writer, with fields 50 to 54; obj must be non-null
	/// and exactly QuestObjective.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective), obj.GetType());
		}
		global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType objectiveType = obj.ObjectiveType;
		// The switch pins each QuestObjectiveType member to a wire code from 0 (Talk) to 14
		// (Ritual), independent of the enum's declared values, and a value without a code throws.
		// A zero value is skipped entirely, and a reader then keeps whatever ObjectiveType the
		// target object already had.
		if (objectiveType != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, dest);
			switch (objectiveType)
			{
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Talk:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Enter:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Kill:
				global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Find:
				global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Get:
				global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Place:
				global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Craft:
				global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.CraftCategory:
				global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.HaveItem:
				global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.CompleteQuest:
				global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.CraftItem:
				global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.FindHiddenItem:
				global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.StartScratchCard:
				global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.TriggerBoss:
				global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
				break;
			case global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Ritual:
				global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, objectiveType);
				break;
			}
		}
		global::BeltaZo.Domain.Entities.Enums.RewardType entityType = obj.EntityType;
		// Unvalidated cast, as in the ZoneLocation writer, with zero omitted.
		if (entityType != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)entityType, dest);
		}
		int amount = obj.Amount;
		if (amount != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(amount, dest);
		}
		int entityItemId = obj.EntityItemId;
		if (entityItemId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(entityItemId, dest);
		}
		// Null is omitted and empty is written as a zero-length field, the same as PrefabName.
		string description = obj.Description;
		if (description != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(description, dest);
		}
	}

	/// <summary>
	/// Mirrors the ZoneLocation reader for fields 50 to 54: it merges into obj when one is given,
	/// otherwise creates one on first need, and never returns null.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective Read(global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective obj, global::ProtoBuf.ProtoReader source)
	{
		// Holds the decoded enum only within case 50, where every path that reaches the assignment
		// sets it first.
		global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType objectiveType = default(global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 50:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				// Wire codes 0 to 14 map back to the same members the writer used, and any other
				// code throws, so an undefined QuestObjectiveType never reaches obj.
				switch (value)
				{
				case 0:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Talk;
					break;
				case 1:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Enter;
					break;
				case 2:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Kill;
					break;
				case 3:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Find;
					break;
				case 4:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Get;
					break;
				case 5:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Place;
					break;
				case 6:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Craft;
					break;
				case 7:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.CraftCategory;
					break;
				case 8:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.HaveItem;
					break;
				case 9:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.CompleteQuest;
					break;
				case 10:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.CraftItem;
					break;
				case 11:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.FindHiddenItem;
					break;
				case 12:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.StartScratchCard;
					break;
				case 13:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.TriggerBoss;
					break;
				case 14:
					objectiveType = global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType.Ritual;
					break;
				default:
					source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.QuestObjectiveType), value);
					break;
				}
				obj.ObjectiveType = objectiveType;
				continue;
			}
			case 51:
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// No range check here, so any int read becomes a RewardType value, just as the
				// writer sends any value.
				obj.EntityType = (global::BeltaZo.Domain.Entities.Enums.RewardType)source.ReadInt32();
				continue;
			case 52:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.Amount = value;
				continue;
			}
			case 53:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				int value = source.ReadInt32();
				obj.EntityItemId = value;
				continue;
			}
			case 54:
			{
				if (obj == null)
				{
					global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					obj = created;
				}
				// Null keeps the existing Description, while an empty string written by Write
				// reads back as empty.
				string description = source.ReadString();
				if (description != null)
				{
					obj.Description = description;
				}
				continue;
			}
			}
			// An unrecognised field is skipped whole once obj exists, keeping the rest of the
			// message readable.
			if (obj == null)
			{
				global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				obj = created;
			}
			source.SkipField();
		}
		// Empty input still produces a new QuestObjective instead of null.
		if (obj == null)
		{
			global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective created = new global::BeltaZo.Domain.Entities.Slotscraft.QuestObjective();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			obj = created;
		}
		return obj;
	}
}
