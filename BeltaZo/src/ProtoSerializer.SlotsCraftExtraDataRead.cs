/*
 * Rebuilds a SlotsCraftExtraData object from a protobuf-net stream by reading field headers until
 * the current message ends and acting on each field number. Scalar fields go straight into
 * properties. Repeated fields collect sub-messages into lists or a dictionary through the other
 * Read overloads of this partial class, and each sub-message is bracketed by StartSubItem and
 * EndSubItem. The target object is created on the first field it needs, then registered with the
 * reader through NoteObject. Passing an existing object merges the stream into it, and a null
 * argument still yields a new instance, even for an empty message.
 */
using System;
using System.Collections.Generic;


public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges the stream into value, or into a new instance when value is null, and returns that
	/// object; the caller must keep the returned reference because it can differ from the argument.
	/// </summary>
	private static BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData Read(BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData value, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns zero when the current message or sub-message is exhausted, which
		// ends the loop; each positive result is a field number handled below.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					// Every case repeats this lazy creation so that whichever field arrives first
					// creates the target, and NoteObject records it with the reader before any
					// nested reads happen.
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// An existing list is reused rather than replaced, so a value passed in, or a
					// field that appears again later in the stream, has its new elements appended
					// after the ones already present.
					List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus> existing = value.Monsters, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus>();
					}
					// The field number is remembered so that the loop below keeps consuming
					// consecutive entries with this same number; for example three adjacent
					// field-1 entries become three list items in one pass.
					int num = source.FieldNumber;
					do
					{
						List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus> list = items;
						// Each element is its own length-delimited sub-message; EndSubItem must
						// follow the nested Read so the reader returns to this message's bounds
						// before the next header.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null asks the CombatStatus overload for a fresh object per
						// element instead of merging into a shared one.
						BeltaZo.Domain.Entities.Slotscraft.CombatStatus item = Read((BeltaZo.Domain.Entities.Slotscraft.CombatStatus)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list.Add(item);
					}
					while (source.TryReadFieldHeader(num));

					// The property is written back only when a new list had to be created, because
					// an existing list has already been filled in place.
					if ((updated = items) != (original = existing))
					{
						value.Monsters = updated;
					}
					continue;
				}
				case 2:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus> existing = value.Heroes, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus>();
					}
					int num = source.FieldNumber;
					do
					{
						List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus> list2 = items;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						BeltaZo.Domain.Entities.Slotscraft.CombatStatus item = Read((BeltaZo.Domain.Entities.Slotscraft.CombatStatus)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list2.Add(item);
					}
					while (source.TryReadFieldHeader(num));

					if ((updated = items) != (original = existing))
					{
						value.Heroes = updated;
					}
					continue;
				}

				case 4:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Booleans, like the Int32 fields below, simply overwrite the property, so
					// when a field repeats the last value in the stream wins.
					bool flag = source.ReadBoolean();
					value.StopMonsterFight = flag;
					continue;
				}
				case 5:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					bool flag = source.ReadBoolean();
					value.DefeatedMonster = flag;
					continue;
				}

				case 6:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.BuildingTypeId = number;
					continue;
				}
				case 7:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.ZoneTypeId = number;
					continue;
				}
				case 8:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.MonsterTypeId = number;
					continue;
				}
				case 9:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Map entries arrive as repeated key/value sub-messages, and like the lists
					// above they are added to the existing dictionary when there is one.
					Dictionary<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> existing = value.DamageUpgrades, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new Dictionary<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType>();
					}
					int num = source.FieldNumber;
					do
					{
						Dictionary<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> dictionary = items;
						// Every entry starts from a default pair and is filled by the KeyValuePair
						// overload, so a key or value absent from an entry keeps its default.
						KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> keyValuePair = default;
						KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> item2 = keyValuePair;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						KeyValuePair<int, BeltaZo.Domain.Entities.Slotscraft.DamageUpgradeType> item = Read(item2, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						// Dictionary.Add throws ArgumentException on a key that is already
						// present, whether it came earlier in this stream or was in a dictionary
						// passed in.
						dictionary.Add(item.Key, item.Value);
					}
					while (source.TryReadFieldHeader(num));

					if ((updated = items) != (original = existing))
					{
						value.DamageUpgrades = updated;
					}
					continue;
				}
				case 10:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.HeroTokenBonusPercent = number;
					continue;
				}
				case 13:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.CreditsPerGem = number;
					continue;
				}
				case 15:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					List<BeltaZo.Domain.Entities.Slotscraft.CurrencyType> existing = value.Currencies, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new List<BeltaZo.Domain.Entities.Slotscraft.CurrencyType>();
					}
					int num = source.FieldNumber;
					do
					{
						List<BeltaZo.Domain.Entities.Slotscraft.CurrencyType> list3 = items;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// The element is read through the IIndexedGameItem overload and cast; the
						// cast throws InvalidCastException if the returned object is not a
						// CurrencyType.
						BeltaZo.Domain.Entities.Slotscraft.CurrencyType item = (BeltaZo.Domain.Entities.Slotscraft.CurrencyType)Read((BeltaZo.Domain.Entities.Slotscraft.IIndexedGameItem)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list3.Add(item);
					}
					while (source.TryReadFieldHeader(num));

					if ((updated = items) != (original = existing))
					{
						value.Currencies = updated;
					}
					continue;
				}
				case 16:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.CreditsPerWorkerToken = number;
					continue;
				}

				case 17:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					List<BeltaZo.Domain.Entities.Slotscraft.SpawnItem> existing = value.ExtraLootItems, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new List<BeltaZo.Domain.Entities.Slotscraft.SpawnItem>();
					}
					int num = source.FieldNumber;
					do
					{
						List<BeltaZo.Domain.Entities.Slotscraft.SpawnItem> list4 = items;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						// ExtraLootItems and StickyItems both read through the IChildGameItem
						// overload and cast each result to SpawnItem, with the same append
						// behaviour as the lists above.
						BeltaZo.Domain.Entities.Slotscraft.SpawnItem item = (BeltaZo.Domain.Entities.Slotscraft.SpawnItem)Read((BeltaZo.Domain.Entities.Slotscraft.IChildGameItem)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list4.Add(item);
					}
					while (source.TryReadFieldHeader(num));

					if ((updated = items) != (original = existing))
					{
						value.ExtraLootItems = updated;
					}
					continue;
				}
				case 18:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					List<BeltaZo.Domain.Entities.Slotscraft.SpawnItem> existing = value.StickyItems, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new List<BeltaZo.Domain.Entities.Slotscraft.SpawnItem>();
					}
					int num = source.FieldNumber;
					do
					{
						List<BeltaZo.Domain.Entities.Slotscraft.SpawnItem> list5 = items;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						BeltaZo.Domain.Entities.Slotscraft.SpawnItem item = (BeltaZo.Domain.Entities.Slotscraft.SpawnItem)Read((BeltaZo.Domain.Entities.Slotscraft.IChildGameItem)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list5.Add(item);
					}
					while (source.TryReadFieldHeader(num));

					if ((updated = items) != (original = existing))
					{
						value.StickyItems = updated;
					}
					continue;
				}
				case 19:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.BuildingRank = number;
					continue;
				}
				case 20:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// Unlike the list fields, this single sub-message is merged into the current
					// PlayerStatus, so fields missing from the stream keep their present values.
					BeltaZo.Domain.Entities.Slotscraft.CombatStatus current = value.PlayerStatus;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					BeltaZo.Domain.Entities.Slotscraft.CombatStatus readStatus = Read(current, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					BeltaZo.Domain.Entities.Slotscraft.CombatStatus status = readStatus;
					// A null result leaves PlayerStatus unchanged instead of clearing it.
					if (status is not null)
					{
						value.PlayerStatus = status;
					}
					continue;
				}

				case 22:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					// ExtraMonsters reads the same way as Monsters and Heroes: fresh CombatStatus
					// elements appended in stream order.
					List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus> existing = value.ExtraMonsters, items, original, updated;
					original = existing;
					items = original;
					if (original == null)
					{
						items = new List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus>();
					}
					int num = source.FieldNumber;
					do
					{
						List<BeltaZo.Domain.Entities.Slotscraft.CombatStatus> list6 = items;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						BeltaZo.Domain.Entities.Slotscraft.CombatStatus item = Read((BeltaZo.Domain.Entities.Slotscraft.CombatStatus)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						list6.Add(item);
					}
					while (source.TryReadFieldHeader(num));

					if ((updated = items) != (original = existing))
					{
						value.ExtraMonsters = updated;
					}
					continue;
				}
				case 23:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int number = source.ReadInt32();
					value.NoChargeSpins = number;
					continue;
				}
				case 24:
				{
					if (object.Equals(value, null))
					{
						value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					bool flag = source.ReadBoolean();
					value.StopAfterNoChargeSpinsDepleted = flag;
					continue;
				}
				
			}

			// Numbers with no case here, such as 3 or 11, fall through to this point; the object
			// is still created so that a message holding only such fields returns an instance, not
			// null.
			if (object.Equals(value, null))
			{
				value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			// SkipField discards the unhandled field's payload whatever its wire type, keeping the
			// reader aligned for the next header.
			source.SkipField();
		}
		// Covers an empty message with a null argument, so the method never returns null.
		if (object.Equals(value, null))
		{
			value = new BeltaZo.Domain.Entities.Slots.SlotsCraftExtraData();
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return value;
	}
}
