/*
 * Maps several game enums to fixed protobuf varint numbers and back, and encodes two kinds of
 * string-keyed pairs as nested protobuf messages, as part of a hand-written TypeModel. Each enum
 * Write emits a field-1 varint header followed by the member's number. Each enum Read reads only
 * the varint, so the caller must already have read the field header. Both directions throw through
 * ThrowEnumException on a value outside their table, and the numbers in a Write and its matching
 * Read must stay identical or saved data decodes as the wrong member. The pair readers start from
 * the incoming pair, overwrite whatever fields the stream carries and return a new pair,
 * delegating elements to the IIndexedGameItem and DictIntInt overloads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using static BeltaZo.Domain.Entities.GameplayData.Gift;
using static BeltaZo.Domain.Entities.GameplayData.Perk;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.Slotscraft;
using BeltaZo.Domain.Utilities;

public sealed partial class ProtoSerializer : TypeModel 
{
	/// <summary>
	/// Ignores the value argument and reads one varint from the current field. Numbers 0 to 6 map
	/// to the members in declaration order, so raw 3 yields ComingSoonScratchCard; any other number
	/// throws.
	/// </summary>
	static LobbyItemType Read(LobbyItemType value, ProtoReader source)
	{
		// Initialised so every path assigns it; the default branch throws rather than returning
		// this value.
		LobbyItemType result = default(LobbyItemType);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 0:
			result = LobbyItemType.None;
			break;
		case 1:
			result = LobbyItemType.ScratchCard;
			break;
		case 2:
			result = LobbyItemType.SlotMachine;
			break;
		case 3:
			result = LobbyItemType.ComingSoonScratchCard;
			break;
		case 4:
			result = LobbyItemType.ComingSoonSlotMachine;
			break;
		case 5:
			result = LobbyItemType.FeaturedItem;
			break;
		case 6:
			result = LobbyItemType.ZoneLocation;
			break;
		default:
			source.ThrowEnumException(typeof(LobbyItemType), raw);
			break;
		}
		return result;
	}

	/// <summary>
	/// Both is written as 0 and Gift as 1, always under field number 1. Any other value, such as an
	/// integer cast to the enum, throws instead of writing a number.
	/// </summary>
	static void Write(GiftTransmissionTypes value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case GiftTransmissionTypes.Both:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case GiftTransmissionTypes.Gift:
			ProtoWriter.WriteInt32(1, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Mirrors the Write above: 0 gives Both, 1 gives Gift, and anything else, for example 2,
	/// throws.
	/// </summary>
	static GiftTransmissionTypes Read(GiftTransmissionTypes value, ProtoReader source)
	{
		GiftTransmissionTypes result = default(GiftTransmissionTypes);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 0:
			result = GiftTransmissionTypes.Both;
			break;
		case 1:
			result = GiftTransmissionTypes.Gift;
			break;
		default:
			source.ThrowEnumException(typeof(GiftTransmissionTypes), raw);
			break;
		}
		return result;
	}

	/// <summary>
	/// CharmType members map to wire numbers 0 to 12; Read below must use the same numbers.
	/// </summary>
	static void Write(CharmType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case CharmType.DoubleWin:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case CharmType.DoubleCollector:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case CharmType.TripleExpIntoCoins:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case CharmType.DoubleLaser:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case CharmType.DoubleX2:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case CharmType.LowTournamentStakes:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case CharmType.DoubleTournamentPoints:
			ProtoWriter.WriteInt32(6, dest);
			break;
		case CharmType.Card:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case CharmType.Golden:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case CharmType.Pack:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case CharmType.Special:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case CharmType.VIP:
			ProtoWriter.WriteInt32(11, dest);
			break;
		case CharmType.Calendar:
			ProtoWriter.WriteInt32(12, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Reverses the CharmType table, so raw 7 yields Card and raw 13 throws.
	/// </summary>
	static CharmType Read(CharmType value, ProtoReader source)
	{
		CharmType result = default(CharmType);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 0:
			result = CharmType.DoubleWin;
			break;
		case 1:
			result = CharmType.DoubleCollector;
			break;
		case 2:
			result = CharmType.TripleExpIntoCoins;
			break;
		case 3:
			result = CharmType.DoubleLaser;
			break;
		case 4:
			result = CharmType.DoubleX2;
			break;
		case 5:
			result = CharmType.LowTournamentStakes;
			break;
		case 6:
			result = CharmType.DoubleTournamentPoints;
			break;
		case 7:
			result = CharmType.Card;
			break;
		case 8:
			result = CharmType.Golden;
			break;
		case 9:
			result = CharmType.Pack;
			break;
		case 10:
			result = CharmType.Special;
			break;
		case 11:
			result = CharmType.VIP;
			break;
		case 12:
			result = CharmType.Calendar;
			break;
		default:
			source.ThrowEnumException(typeof(CharmType), raw);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes the key as field 1 only when it is non-null. Each list element is written as its own
	/// length-delimited field-2 entry rather than a packed block. A null or empty list writes no
	/// field 2, and the reader then keeps whatever list it was handed.
	/// </summary>
	private static void Write(KeyValuePair<string, List<IIndexedGameItem>> item, ProtoWriter dest)
	{
		if (item.Key != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(item.Key, dest);
		}
		if (item.Value == null)
		{
			return;
		}
		List<IIndexedGameItem> value = item.Value;

		using (List<IIndexedGameItem>.Enumerator enumerator = value.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				IIndexedGameItem current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// StartSubItem reserves the length prefix of the nested message, and EndSubItem
				// with the same token fills it in, so the two calls must stay paired around the
				// element's Write.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Starts from the incoming key and list, so a field absent from the stream keeps the caller's
	/// value. The loop ends when ReadFieldHeader returns 0 at the end of the current message;
	/// unknown field numbers are skipped.
	/// </summary>
	private static KeyValuePair<string, List<IIndexedGameItem>> Read(KeyValuePair<string, List<IIndexedGameItem>> item, ProtoReader source)
	{
		string value = item.Key;
		List<IIndexedGameItem> list = item.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				{
					// A null string leaves the previous key in place.
					string text = source.ReadString();
					if (text != null)
					{
						value = text;
					}
					break;
				}
			case 2:
				{
					List<IIndexedGameItem> list2 = list;
					// A list is created only when none was passed in. Elements are appended to an
					// existing list, so an incoming list of 2 items plus 3 encoded entries ends
					// with 5.
					if (list == null)
					{
						list = new List<IIndexedGameItem>();
					}

					int fieldNumber = source.FieldNumber;
					// TryReadFieldHeader consumes the next header only when it has the same field
					// number, so a run of consecutive field-2 entries is read in one pass and any
					// other header is left for the outer loop.
					do
					{
						List<IIndexedGameItem> arg = list;
						SubItemToken token = ProtoReader.StartSubItem(source);
						// Each element is decoded from scratch, with no existing instance to merge
						// into.
						IIndexedGameItem item2 = Read(default(IIndexedGameItem), source);
						ProtoReader.EndSubItem(token, source);
						arg.Add(item2);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					List<IIndexedGameItem> list3 = list2 == list ? null : list;
					if (list3 != null)
					{
						list = list3;
					}
					break;
				}
			default:
				source.SkipField();
				break;
			}
		}
		// KeyValuePair cannot be modified, so the result is a new pair built from the gathered key
		// and value.
		item = new KeyValuePair<string, List<IIndexedGameItem>>(value, list);
		return item;
	}

	/// <summary>
	/// Uses the same layout as the list pair, with the key in field 1 and the dictionary as a
	/// single field-2 sub-message, omitted when null.
	/// </summary>
	private static void Write(KeyValuePair<string, DictIntInt> dictItem, ProtoWriter dest)
	{
		if (dictItem.Key != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(dictItem.Key, dest);
		}
		DictIntInt value = dictItem.Value;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Field handling matches the list reader: missing fields keep the incoming key or dictionary,
	/// and unknown fields are skipped.
	/// </summary>
	private static KeyValuePair<string, DictIntInt> Read(KeyValuePair<string, DictIntInt> dictItem, ProtoReader source)
	{
		string value = dictItem.Key;
		DictIntInt value2 = dictItem.Value;
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				{
					string text = source.ReadString();
					if (text != null)
					{
						value = text;
					}
					break;
				}
			case 2:
				{
					DictIntInt arg = value2;
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The current dictionary is passed in as the starting value, so a repeated
					// field 2 is read on top of the result of the previous entry.
					DictIntInt item = Read(arg, source);
					ProtoReader.EndSubItem(token, source);
					// A null result keeps the earlier dictionary instead of clearing it.
					if (item != null)
					{
						value2 = item;
					}
					break;
				}
			default:
				source.SkipField();
				break;
			}
		}
		dictItem = new KeyValuePair<string, DictIntInt>(value, value2);
		return dictItem;
	}

	/// <summary>
	/// Covers 24 members numbered 0 to 23 in declaration order; for example, WheelDouble is written
	/// as 13 and MoreWildSymbols as 23.
	/// </summary>
	static void Write(PerkType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case PerkType.GiftsFromFriend:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case PerkType.GiftsRequestFromFriend:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case PerkType.GiftChance:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case PerkType.GiftCapacity:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case PerkType.ReelAdder:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case PerkType.MoreTb:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case PerkType.FasterBB:
			ProtoWriter.WriteInt32(6, dest);
			break;
		case PerkType.PlusTimeBB:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case PerkType.TreasureChest:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case PerkType.PlusCoins:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case PerkType.ExtraCoinsVegas:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case PerkType.FreeSpinsVegas:
			ProtoWriter.WriteInt32(11, dest);
			break;
		case PerkType.ScatterVegas:
			ProtoWriter.WriteInt32(12, dest);
			break;
		case PerkType.WheelDouble:
			ProtoWriter.WriteInt32(13, dest);
			break;
		case PerkType.WheelLaser:
			ProtoWriter.WriteInt32(14, dest);
			break;
		case PerkType.WheelLucky:
			ProtoWriter.WriteInt32(15, dest);
			break;
		case PerkType.WheelX2:
			ProtoWriter.WriteInt32(16, dest);
			break;
		case PerkType.ExtraCoinsSlots:
			ProtoWriter.WriteInt32(17, dest);
			break;
		case PerkType.ExtraCoinsTour:
			ProtoWriter.WriteInt32(18, dest);
			break;
		case PerkType.ExtraCoinsQuest:
			ProtoWriter.WriteInt32(19, dest);
			break;
		case PerkType.ExtraCoinsBattlePass:
			ProtoWriter.WriteInt32(20, dest);
			break;
		case PerkType.PlusTimeTournament:
			ProtoWriter.WriteInt32(21, dest);
			break;
		case PerkType.ExtraCoinsPrivateRoom:
			ProtoWriter.WriteInt32(22, dest);
			break;
		case PerkType.MoreWildSymbols:
			ProtoWriter.WriteInt32(23, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Inverse of the PerkType Write, so raw 19 yields ExtraCoinsQuest, while a negative number or
	/// any number above 23 throws.
	/// </summary>
	static PerkType Read(PerkType value, ProtoReader source)
	{
		PerkType result = default(PerkType);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 0:
			result = PerkType.GiftsFromFriend;
			break;
		case 1:
			result = PerkType.GiftsRequestFromFriend;
			break;
		case 2:
			result = PerkType.GiftChance;
			break;
		case 3:
			result = PerkType.GiftCapacity;
			break;
		case 4:
			result = PerkType.ReelAdder;
			break;
		case 5:
			result = PerkType.MoreTb;
			break;
		case 6:
			result = PerkType.FasterBB;
			break;
		case 7:
			result = PerkType.PlusTimeBB;
			break;
		case 8:
			result = PerkType.TreasureChest;
			break;
		case 9:
			result = PerkType.PlusCoins;
			break;
		case 10:
			result = PerkType.ExtraCoinsVegas;
			break;
		case 11:
			result = PerkType.FreeSpinsVegas;
			break;
		case 12:
			result = PerkType.ScatterVegas;
			break;
		case 13:
			result = PerkType.WheelDouble;
			break;
		case 14:
			result = PerkType.WheelLaser;
			break;
		case 15:
			result = PerkType.WheelLucky;
			break;
		case 16:
			result = PerkType.WheelX2;
			break;
		case 17:
			result = PerkType.ExtraCoinsSlots;
			break;
		case 18:
			result = PerkType.ExtraCoinsTour;
			break;
		case 19:
			result = PerkType.ExtraCoinsQuest;
			break;
		case 20:
			result = PerkType.ExtraCoinsBattlePass;
			break;
		case 21:
			result = PerkType.PlusTimeTournament;
			break;
		case 22:
			result = PerkType.ExtraCoinsPrivateRoom;
			break;
		case 23:
			result = PerkType.MoreWildSymbols;
			break;
		default:
			source.ThrowEnumException(typeof(PerkType), raw);
			break;
		}
		return result;
	}

	/// <summary>
	/// FullPool is written as 0 and ShowedInMachine as 1; any other value throws.
	/// </summary>
	static void Write(SymbolPoolType value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case SymbolPoolType.FullPool:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case SymbolPoolType.ShowedInMachine:
			ProtoWriter.WriteInt32(1, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// 0 and 1 decode to FullPool and ShowedInMachine; every other number throws.
	/// </summary>
	static SymbolPoolType Read(SymbolPoolType value, ProtoReader source)
	{
		SymbolPoolType result = default(SymbolPoolType);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 0:
			result = SymbolPoolType.FullPool;
			break;
		case 1:
			result = SymbolPoolType.ShowedInMachine;
			break;
		default:
			source.ThrowEnumException(typeof(SymbolPoolType), raw);
			break;
		}
		return result;
	}

	/// <summary>
	/// Seven modes are numbered 0 to 6 in declaration order, for example ForceLostExtra as 3 and
	/// ForceWinBonusVegas as 6.
	/// </summary>
	static void Write(SlotsRandomSpinMode value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case SlotsRandomSpinMode.Default:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case SlotsRandomSpinMode.ForceWin:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case SlotsRandomSpinMode.ForceWinExtra:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case SlotsRandomSpinMode.ForceLostExtra:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case SlotsRandomSpinMode.ForceWinBonus:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case SlotsRandomSpinMode.ForceWinGiant:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case SlotsRandomSpinMode.ForceWinBonusVegas:
			ProtoWriter.WriteInt32(6, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Reverses the spin-mode table, so raw 5 yields ForceWinGiant and raw 7 throws.
	/// </summary>
	static SlotsRandomSpinMode Read(SlotsRandomSpinMode value, ProtoReader source)
	{
		SlotsRandomSpinMode result = default(SlotsRandomSpinMode);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 0:
			result = SlotsRandomSpinMode.Default;
			break;
		case 1:
			result = SlotsRandomSpinMode.ForceWin;
			break;
		case 2:
			result = SlotsRandomSpinMode.ForceWinExtra;
			break;
		case 3:
			result = SlotsRandomSpinMode.ForceLostExtra;
			break;
		case 4:
			result = SlotsRandomSpinMode.ForceWinBonus;
			break;
		case 5:
			result = SlotsRandomSpinMode.ForceWinGiant;
			break;
		case 6:
			result = SlotsRandomSpinMode.ForceWinBonusVegas;
			break;
		default:
			source.ThrowEnumException(typeof(SlotsRandomSpinMode), raw);
			break;
		}
		return result;
	}
}
