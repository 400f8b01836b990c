/*
 * Converts a set of game data types to and from the protocol buffer wire format with protobuf-net.
 * Each type has a Write and a Read overload, and the parameter type selects which one runs. Each
 * writer emits one object's fields in ascending field-number order and skips most zero or null
 * values. It wraps nested objects in length-prefixed sub-items by calling the matching overload,
 * so DictIntListInt writes each entry through the pair overload, which writes its ListInt through
 * the ListInt overload. Each reader loops over field headers, creates its object only when needed,
 * merges into any instance passed in and skips unknown fields. A reader stops when no further
 * header is found, so it must be positioned inside the message it reads.
 */
using System;
using CalvaDex.Shared.Infrastructure;
using System.Collections.Generic;
using BeltaZo.Domain.Entities;

public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
{
	private static readonly Dictionary<global::System.Type, int> knownTypes;

	/// <summary>
	/// Writes each lobby group as its own field 1 record, so a null list and an empty list both
	/// produce an empty message and can't be told apart when read back.
	/// </summary>
	private static void Write(FTUELobbySelection value, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted, and a derived instance throws. value must be non-null,
		// because GetType is called on it before anything is written.
		if (value.GetType() != typeof(FTUELobbySelection))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FTUELobbySelection), value.GetType());
		}
		global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> groups = value.LobbyItemGroupsList;
		if (groups != null)
		{
			using (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup>.Enumerator enumerator = groups.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup group = enumerator.Current;
					// Field 1 uses the length-delimited wire type. Each element repeats the header
					// rather than being packed, because protobuf allows packing only for scalar
					// numeric types.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem reserves room for the length prefix and EndSubItem fills it in
					// once the group's bytes are known. The two calls must stay paired around the
					// nested Write.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(group, writer);
					Write(group, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	/// <summary>
	/// Returns the instance passed in with the stream merged into it, or a new instance when null
	/// is passed. Fields absent from the stream leave the object's current values in place.
	/// </summary>
	private static FTUELobbySelection Read(FTUELobbySelection value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
		// loop. Real field numbers are always positive.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					// The object is created only on the first field, so a caller-supplied instance
					// is filled in place. NoteObject registers the new object with the reader
					// before any of its contents are read.
					if (value == null)
					{
						FTUELobbySelection created = new FTUELobbySelection();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// An existing list is appended to, not replaced. A target already holding 2
					// groups that reads 3 more ends with 5.
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> list = value.LobbyItemGroupsList;
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup> original = list;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup>();
					}
					// Repeated elements normally arrive back to back. TryReadFieldHeader consumes
					// the next header only when it carries this same field number, so the do-while
					// reads the whole run without going back through the switch.
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// A null seed makes each element a fresh object rather than a merge into
						// an earlier element.
						global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup item = Read((global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// A list created here because the property was null is assigned back. When the
					// existing list was used, the items already went into it and no assignment is
					// needed. A later, non-adjacent run of field 1 then finds this list on the
					// property and keeps appending.
					original = ((object)original == (object)list ? (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Lobby.LobbyItemGroup>)null : list);
					if (original != null)
					{
						value.LobbyItemGroupsList = original;
					}
					break;
				}
				// Unknown field numbers are skipped whatever their wire type, so data that carries
				// extra fields still reads.
				default:
				{
					if (value == null)
					{
						FTUELobbySelection created = new FTUELobbySelection();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		// An empty message with no fields at all still returns a new instance rather than null.
		if (value == null)
		{
			FTUELobbySelection created = new FTUELobbySelection();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes the three float components as fields 1 to 3, each with the 4-byte Fixed32 wire type.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Utilities.CloudyVector3 value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::BeltaZo.Domain.Utilities.CloudyVector3))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Utilities.CloudyVector3), value.GetType());
		}
		global::System.Single x = value.X;
		// A zero component is omitted. -0f compares equal to 0f, so it is omitted too, while NaN
		// is written. For (0, 2.5, 0) only field 2 is emitted: the tag byte 0x15 followed by 4
		// bytes, 5 bytes in all.
		if (x != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(x, writer);
		}
		global::System.Single y = value.Y;
		if (y != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(y, writer);
		}
		global::System.Single z = value.Z;
		if (z != 0f)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(z, writer);
		}
	}
	/// <summary>
	/// A component present in the stream overwrites that component. A missing one, such as an
	/// omitted zero, keeps the value the instance already had, so merging into an existing vector
	/// doesn't reset skipped components to zero.
	/// </summary>
	private static global::BeltaZo.Domain.Utilities.CloudyVector3 Read(global::BeltaZo.Domain.Utilities.CloudyVector3 value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			global::System.Single component;
			switch (field)
			{
				case 1:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.CloudyVector3 created = new global::BeltaZo.Domain.Utilities.CloudyVector3();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// ReadSingle takes the 4 little-endian bytes that WriteSingle produced for
					// this field.
					component = reader.ReadSingle();
					value.X = component;
					break;
				}
				case 2:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.CloudyVector3 created = new global::BeltaZo.Domain.Utilities.CloudyVector3();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					component = reader.ReadSingle();
					value.Y = component;
					break;
				}
				case 3:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.CloudyVector3 created = new global::BeltaZo.Domain.Utilities.CloudyVector3();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					component = reader.ReadSingle();
					value.Z = component;
					break;
				}
				default:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.CloudyVector3 created = new global::BeltaZo.Domain.Utilities.CloudyVector3();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (value == null)
		{
			global::BeltaZo.Domain.Utilities.CloudyVector3 created = new global::BeltaZo.Domain.Utilities.CloudyVector3();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes the ints unpacked, each with its own field 1 varint header, so [1, 300] becomes 08 01
	/// 08 AC 02.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Utilities.ListInt value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::BeltaZo.Domain.Utilities.ListInt))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Utilities.ListInt), value.GetType());
		}
		global::System.Collections.Generic.List<int> ints = value.WrappedInts;
		if (ints != null)
		{
			using (global::System.Collections.Generic.List<int>.Enumerator enumerator = ints.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int item = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
					// WriteInt32 sign-extends negative values, so each negative element takes 10
					// bytes plus its tag byte.
					global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
	}
	/// <summary>
	/// Merges the ints from the stream into the instance passed in, or into a new one when null is
	/// passed.
	/// </summary>
	private static global::BeltaZo.Domain.Utilities.ListInt Read(global::BeltaZo.Domain.Utilities.ListInt value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.ListInt created = new global::BeltaZo.Domain.Utilities.ListInt();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// New ints are added after any already in the list, and their order in the
					// stream is kept.
					global::System.Collections.Generic.List<int> list = value.WrappedInts;
					global::System.Collections.Generic.List<int> original = list;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<int>();
					}
					// Both encodings of a repeated int are accepted. One is a separate varint
					// record per element, which the writer above produces. The other is the packed
					// form, where one length-delimited field 1 holds all the varints back to back.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						// Unpacked path: each record is a single varint, and the loop continues
						// while the next header is also field 1.
						int fieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// Packed path: HasSubValue stays true while bytes remain inside the
						// length-delimited block. For example, 0A 03 01 AC 02 yields [1, 300].
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					// Assigns the list back only when it was created here because WrappedInts was
					// null.
					original = ((object)original == (object)list ? (global::System.Collections.Generic.List<int>)null : list);
					if (original != null)
					{
						value.WrappedInts = original;
					}
					break;
				}
				default:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.ListInt created = new global::BeltaZo.Domain.Utilities.ListInt();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (value == null)
		{
			global::BeltaZo.Domain.Utilities.ListInt created = new global::BeltaZo.Domain.Utilities.ListInt();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes each entry as a field 1 nested message through the KeyValuePair&lt;int, int&gt;
	/// overload, in the dictionary's enumeration order. The entry {5: 7} becomes 0A 04 08 05 10 07.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Utilities.DictIntInt value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::BeltaZo.Domain.Utilities.DictIntInt))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Utilities.DictIntInt), value.GetType());
		}
		global::System.Collections.Generic.Dictionary<int, int> dict = value.WrappedDict;
		if (dict != null)
		{
			using (global::System.Collections.Generic.Dictionary<int, int>.Enumerator enumerator = dict.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::System.Collections.Generic.KeyValuePair<int, int> pair = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// The pair is a struct, so no object instance is passed to StartSubItem.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
					Write(pair, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	/// <summary>
	/// Merges the stream's entries into the instance passed in, or into a new one when null is
	/// passed.
	/// </summary>
	private static global::BeltaZo.Domain.Utilities.DictIntInt Read(global::BeltaZo.Domain.Utilities.DictIntInt value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.DictIntInt created = new global::BeltaZo.Domain.Utilities.DictIntInt();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Entries go in through ICollection.Add, which on a Dictionary throws
					// ArgumentException for a key already present. That key may have come earlier
					// in the stream or been in the dictionary before reading.
					global::System.Collections.Generic.Dictionary<int, int> dict = value.WrappedDict;
					global::System.Collections.Generic.Dictionary<int, int> original = dict;
					if (dict == null)
					{
						dict = new global::System.Collections.Generic.Dictionary<int, int>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						// Each entry starts from the default pair of key 0 and value 0, so an
						// entry missing field 1 or field 2 reads that part as 0.
						global::System.Collections.Generic.KeyValuePair<int, int> empty = default(global::System.Collections.Generic.KeyValuePair<int, int>);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::System.Collections.Generic.KeyValuePair<int, int> entry = Read(empty, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, int>>)dict).Add(entry);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// Assigns the dictionary back only when it was created here because
					// WrappedDict was null.
					original = ((object)original == (object)dict ? (global::System.Collections.Generic.Dictionary<int, int>)null : dict);
					if (original != null)
					{
						value.WrappedDict = original;
					}
					break;
				}
				default:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.DictIntInt created = new global::BeltaZo.Domain.Utilities.DictIntInt();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (value == null)
		{
			global::BeltaZo.Domain.Utilities.DictIntInt created = new global::BeltaZo.Domain.Utilities.DictIntInt();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Same layout as DictIntInt, except each entry's value is a nested ListInt rather than a
	/// varint.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Utilities.DictIntListInt value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::BeltaZo.Domain.Utilities.DictIntListInt))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Utilities.DictIntListInt), value.GetType());
		}
		global::System.Collections.Generic.Dictionary<int, global::BeltaZo.Domain.Utilities.ListInt> dict = value.WrappedDict;
		if (dict != null)
		{
			using (global::System.Collections.Generic.Dictionary<int, global::BeltaZo.Domain.Utilities.ListInt>.Enumerator enumerator = dict.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt> pair = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// The entry wrapper is a struct, so StartSubItem is given no instance, as in
					// the DictIntInt writer.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
					Write(pair, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	private static global::BeltaZo.Domain.Utilities.DictIntListInt Read(global::BeltaZo.Domain.Utilities.DictIntListInt value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.DictIntListInt created = new global::BeltaZo.Domain.Utilities.DictIntListInt();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Adding a key that already exists, from the stream or from before the read,
					// throws ArgumentException as in DictIntInt.
					global::System.Collections.Generic.Dictionary<int, global::BeltaZo.Domain.Utilities.ListInt> dict = value.WrappedDict;
					global::System.Collections.Generic.Dictionary<int, global::BeltaZo.Domain.Utilities.ListInt> original = dict;
					if (dict == null)
					{
						dict = new global::System.Collections.Generic.Dictionary<int, global::BeltaZo.Domain.Utilities.ListInt>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						// The default pair has key 0 and a null ListInt. An entry without field 2
						// is therefore stored with a null list, and an entry with field 2 gets a
						// newly created ListInt.
						global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt> empty = default(global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt>);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt> entry = Read(empty, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						((global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt>>)dict).Add(entry);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// Assigns the dictionary back only when it was created here because
					// WrappedDict was null.
					original = ((object)original == (object)dict ? (global::System.Collections.Generic.Dictionary<int, global::BeltaZo.Domain.Utilities.ListInt>)null : dict);
					if (original != null)
					{
						value.WrappedDict = original;
					}
					break;
				}
				default:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Utilities.DictIntListInt created = new global::BeltaZo.Domain.Utilities.DictIntListInt();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (value == null)
		{
			global::BeltaZo.Domain.Utilities.DictIntListInt created = new global::BeltaZo.Domain.Utilities.DictIntListInt();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// One DictIntInt entry: the key in field 1 and the value in field 2, both as varints and
	/// always written.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, int> value, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// Key and value are written even when 0, so the pair {0: 0} still takes 4 bytes inside its
		// sub-item: 08 00 10 00.
		global::ProtoBuf.ProtoWriter.WriteInt32(value.Key, writer);
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value.Value, writer);
	}
	/// <summary>
	/// A field missing from the entry keeps the part from the pair passed in.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, int> Read(global::System.Collections.Generic.KeyValuePair<int, int> value, global::ProtoBuf.ProtoReader reader)
	{
		int key = value.Key;
		int item = value.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					// A field that appears twice in one entry keeps the last value read.
					key = reader.ReadInt32();
					break;
				case 2:
					item = reader.ReadInt32();
					break;
				default:
					reader.SkipField();
					break;
			}
		}
		// KeyValuePair can't be changed after construction, so the parts are collected in locals
		// and the pair is built once at the end.
		return new global::System.Collections.Generic.KeyValuePair<int, int>(key, item);
	}
	/// <summary>
	/// One DictIntListInt entry: the key in field 1 as a varint and the ListInt in field 2 as a
	/// nested message. A null ListInt writes no field 2.
	/// </summary>
	private static void Write(global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt> value, global::ProtoBuf.ProtoWriter writer)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// The key is written even when it is 0, so an entry always carries field 1.
		global::ProtoBuf.ProtoWriter.WriteInt32(value.Key, writer);
		global::BeltaZo.Domain.Utilities.ListInt list = value.Value;
		if (list != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// Unlike the pair itself, the ListInt is an object, so it is passed to StartSubItem.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(list, writer);
			Write(list, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}
	/// <summary>
	/// The ListInt in field 2 is read into the one from the pair passed in; a null result keeps it.
	/// </summary>
	private static global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt> Read(global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt> value, global::ProtoBuf.ProtoReader reader)
	{
		int key = value.Key;
		global::BeltaZo.Domain.Utilities.ListInt list = value.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					key = reader.ReadInt32();
					break;
				case 2:
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// The seed is the ListInt from the pair passed in. The first field 2 creates a
					// new ListInt from a null seed, and a second field 2 in the same entry appends
					// to the ints already read rather than starting over.
					global::BeltaZo.Domain.Utilities.ListInt read = Read(list, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						list = read;
					}
					break;
				}
				default:
					reader.SkipField();
					break;
			}
		}
		return new global::System.Collections.Generic.KeyValuePair<int, global::BeltaZo.Domain.Utilities.ListInt>(key, list);
	}
	/// <summary>
	/// Writes promo items as repeated field 1 messages, quick sales as repeated field 2 messages
	/// and the quick sale id as field 3, each list skipped when null.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.Promos.PromoData value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::BeltaZo.Domain.Entities.Promos.PromoData))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Promos.PromoData), value.GetType());
		}
		// One token variable serves both loops, since each StartSubItem is closed by its
		// EndSubItem before the next begins.
		global::ProtoBuf.SubItemToken token;
		global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoItem> promoItems = value.PromoItems;
		if (promoItems != null)
		{
			using (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoItem>.Enumerator enumerator = promoItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::BeltaZo.Domain.Entities.Promos.PromoItem promoItem = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					token = global::ProtoBuf.ProtoWriter.StartSubItem(promoItem, writer);
					Write(promoItem, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.QuickSaleData> quickSales = value.QuickSales;
		if (quickSales != null)
		{
			using (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.QuickSaleData>.Enumerator enumerator = quickSales.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::BeltaZo.Domain.Entities.Promos.QuickSaleData quickSale = enumerator.Current;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					token = global::ProtoBuf.ProtoWriter.StartSubItem(quickSale, writer);
					Write(quickSale, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		global::System.Int32 quickSaleId = value.QuickSaleId;
		// A quick sale id of 0 is not written and takes no bytes.
		if (quickSaleId != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(quickSaleId, writer);
		}
	}
	/// <summary>
	/// Merges the three fields into the instance passed in, or into a new one when null is passed,
	/// with unknown fields skipped.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.Promos.PromoData Read(global::BeltaZo.Domain.Entities.Promos.PromoData value, global::ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Entities.Promos.PromoData created = new global::BeltaZo.Domain.Entities.Promos.PromoData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Promo items from the stream are appended to any list already on the
					// instance.
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoItem> list = value.PromoItems;
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoItem> original = list;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoItem>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each promo item is read from a null seed, so every element is a new
						// object.
						global::BeltaZo.Domain.Entities.Promos.PromoItem item = Read((global::BeltaZo.Domain.Entities.Promos.PromoItem)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					original = ((object)original == (object)list ? (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoItem>)null : list);
					if (original != null)
					{
						value.PromoItems = original;
					}
					break;
				}
				case 2:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Entities.Promos.PromoData created = new global::BeltaZo.Domain.Entities.Promos.PromoData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Quick sales follow the same append-and-assign-back steps as the promo items
					// above.
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.QuickSaleData> list = value.QuickSales;
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.QuickSaleData> original = list;
					if (list == null)
					{
						list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.QuickSaleData>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::BeltaZo.Domain.Entities.Promos.QuickSaleData item = Read((global::BeltaZo.Domain.Entities.Promos.QuickSaleData)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					original = ((object)original == (object)list ? (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.QuickSaleData>)null : list);
					if (original != null)
					{
						value.QuickSales = original;
					}
					break;
				}
				case 3:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Entities.Promos.PromoData created = new global::BeltaZo.Domain.Entities.Promos.PromoData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// The writer above never emits an id of 0, so reading its output with id 0
					// leaves QuickSaleId as the instance already had it. A second field 3
					// overwrites the first.
					global::System.Int32 quickSaleId = reader.ReadInt32();
					value.QuickSaleId = quickSaleId;
					break;
				}
				default:
				{
					if (value == null)
					{
						global::BeltaZo.Domain.Entities.Promos.PromoData created = new global::BeltaZo.Domain.Entities.Promos.PromoData();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					reader.SkipField();
					break;
				}
			}
		}
		if (value == null)
		{
			global::BeltaZo.Domain.Entities.Promos.PromoData created = new global::BeltaZo.Domain.Entities.Promos.PromoData();
			global::ProtoBuf.ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}
	/// <summary>
	/// Writes the item's fields 1 to 17 in order: scalars, two timestamps, two repeated nested
	/// lists and the art and target strings.
	/// </summary>
	private static void Write(global::BeltaZo.Domain.Entities.Promos.PromoItem value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::BeltaZo.Domain.Entities.Promos.PromoItem))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Promos.PromoItem), value.GetType());
		}
		global::System.Int32 id = value.Id;
		if (id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
		}
		global::System.String name = value.Name;
		// Only null is skipped. An empty string is still written, as its tag and a zero length
		// byte.
		if (name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(name, writer);
		}
		global::System.Int32 minLevel = value.MinLevel;
		if (minLevel != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(minLevel, writer);
		}
		// Both timestamps are written whatever their value, including default(DateTime).
		// BclHelpers.WriteDateTime encodes each as a nested message, hence the length-delimited
		// wire type in the header.
		global::System.DateTime startTime = value.StartTime;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.BclHelpers.WriteDateTime(startTime, writer);
		global::System.DateTime endTime = value.EndTime;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
		global::ProtoBuf.BclHelpers.WriteDateTime(endTime, writer);
		global::System.Double replacePercent = value.ReplaceMysteryBoxPercent;
		// A double goes out as 8 fixed bytes when nonzero, so field 6 takes its tag byte 0x31 plus
		// 8, 9 bytes in all. Zero is skipped.
		if (replacePercent != 0d)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, writer);
			global::ProtoBuf.ProtoWriter.WriteDouble(replacePercent, writer);
		}
		global::System.Double tierIncrease = value.ReplaceMysteryBoxTierIncrease;
		// Field 7 follows the same rule with tag byte 0x39.
		if (tierIncrease != 0d)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, writer);
			global::ProtoBuf.ProtoWriter.WriteDouble(tierIncrease, writer);
		}
		global::ProtoBuf.SubItemToken token;
		global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> rewards = value.MysteryBoxRewards;
		if (rewards != null)
		{
			using (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>.Enumerator enumerator = rewards.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry reward = enumerator.Current;
					// Each reward becomes its own field 8 sub-message, written by the RewardEntry
					// overload.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
					token = global::ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
					Write(reward, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoMonetization> monetizationItems = value.MonetizationItems;
		if (monetizationItems != null)
		{
			using (global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Promos.PromoMonetization>.Enumerator enumerator = monetizationItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					global::BeltaZo.Domain.Entities.Promos.PromoMonetization monetization = enumerator.Current;
					// Each monetization entry becomes its own field 9 sub-message, written by the
					// PromoMonetization overload.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
					token = global::ProtoBuf.ProtoWriter.StartSubItem(monetization, writer);
					Write(monetization, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		// Fields 10 to 17 are strings, each omitted on its own when null, so any subset may
		// appear.
		global::System.String unityPopupArt = value.UnityPopopArt;
		if (unityPopupArt != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(unityPopupArt, writer);
		}
		global::System.String unityLootPopupArt = value.UnityLootPopupArt;
		if (unityLootPopupArt != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(unityLootPopupArt, writer);
		}
		global::System.String unityPerkPopupArt = value.UnityPerkPopupArt;
		if (unityPerkPopupArt != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(unityPerkPopupArt, writer);
		}
		global::System.String unityMysteryBoxArt = value.UnityMysteryBoxArt;
		if (unityMysteryBoxArt != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(unityMysteryBoxArt, writer);
		}
		global::System.String flashPopupArt = value.FlashPopupArt;
		if (flashPopupArt != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(flashPopupArt, writer);
		}
		global::System.String flashMysteryBoxArt = value.FlashMysteryBoxArt;
		if (flashMysteryBoxArt != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(flashMysteryBoxArt, writer);
		}
		global::System.String flashLootPopupArt = value.FlashLootPopupArt;
		if (flashLootPopupArt != null)
		{
			// From field 16 on, the tag no longer fits in one byte. Field 16 with the
			// length-delimited type is 130, written as the two bytes 82 01.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(flashLootPopupArt, writer);
		}
		global::System.String popupClickTarget = value.PopupClickTarget;
		if (popupClickTarget != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
			// Field 17's tag is 138, written as 8A 01, followed by the string's byte length and
			// its UTF-8 bytes.
			global::ProtoBuf.ProtoWriter.WriteString(popupClickTarget, writer);
		}
	}
}
