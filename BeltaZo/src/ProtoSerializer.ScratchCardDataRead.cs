/*
 * Rebuilds a ScratchCardData from a protobuf-net stream. It reads field headers one by one and
 * sends each field number to the matching property setter. The target object is created only when
 * the first field or the end of the message is reached, and every later field goes into that same
 * object. Scalars pass straight through. Strings overwrite only when the read gives a non-null
 * value. One enum field is checked against allowed values while another is cast as is. Repeated
 * message fields are appended through the element types' own Read overloads, each bracketed by
 * StartSubItem and EndSubItem, and the one repeated int field accepts both packed and unpacked
 * encodings.
 */
#pragma warning disable CS1591
#pragma warning disable CS0612, CS3021
#pragma warning disable CS8981

#region Designer generated code

public sealed partial class ProtoSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills the given instance, or a new ScratchCardData when instance is null, and returns
	/// whichever object got the fields. The reader must already be at the first field header of
	/// this message, for example just after a StartSubItem in a parent reader. For scalar fields
	/// the last value seen wins: if field 9 arrives twice, first with 3 and then with 5, CardTier
	/// ends as 5. Collection fields append rather than replace, so reading into an instance whose
	/// lists already hold data adds to that data.
	/// </summary>
	private static global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData Read(global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData instance, ProtoBuf.ProtoReader source)
	{
		// Declared at method scope but written and read only in the field 42 case. Its switch
		// assigns it on every path, so the property assignment that follows meets C#
		// definite-assignment rules.
		global::BeltaZo.Domain.Entities.Enums.SymbolPoolType symbolPoolType;
		int field;
		// ReadFieldHeader returns 0 once the current message or sub-item has no more bytes, which
		// ends the loop. Every matched case ends with continue, so only field numbers without a
		// case reach the skip logic after the switch.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			// CardType is cast straight from the int with no range check, so any number on the
			// wire is stored, even one the enum does not name. Field 42 is the field that
			// validates its enum value.
			case 5:
				global::BeltaZo.Domain.Entities.Enums.CardTypes cardType;
				// The same lazy-creation block opens every case. The object is built on the first
				// field that arrives, and later fields find instance non-null and skip the block.
				// If the entity type or its construction changes, every copy of this block must
				// change with it.
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					// NoteObject is called before any property is set, so the reader already knows
					// about the new object while its fields are being filled.
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				cardType = (global::BeltaZo.Domain.Entities.Enums.CardTypes)source.ReadInt32();
				instance.CardType = cardType;
				continue;
			case 6:
				bool isActive;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Booleans come from a varint, so repeated field 6 values follow the last-wins
				// rule like the other scalars.
				isActive = source.ReadBoolean();
				instance.IsActive = isActive;
				continue;
			case 7:
			{
				string name;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// A null result from ReadString leaves the current Name in place instead of
				// clearing it. When an existing instance is passed in, its Name survives unless
				// the stream supplies a value.
				name = source.ReadString();
				if (name != null)
				{
					instance.Name = name;
				}
				continue;
			}
			case 8:
			{
				string flashNameId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Same null-guarded assignment as Name, applied to FlashNameId.
				flashNameId = source.ReadString();
				if (flashNameId != null)
				{
					instance.FlashNameId = flashNameId;
				}
				continue;
			}
			case 9:
				int cardTier;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CardTier is stored exactly as read. No bounds are applied here, so a negative
				// tier passes through unchanged.
				cardTier = source.ReadInt32();
				instance.CardTier = cardTier;
				continue;
			case 10:
				long cardCost;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CardCost is the only field in this method read with ReadInt64. If the property
				// were narrowed to int, this call and the writer's encoding would both need to
				// change together.
				cardCost = source.ReadInt64();
				instance.CardCost = cardCost;
				continue;
			case 11:
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// IsCosmic is declared inline because it is used only for this one assignment. The
				// behaviour is the same as the other boolean fields.
				bool isCosmic = source.ReadBoolean();
				instance.IsCosmic = isCosmic;
				continue;
			case 12:
				int winningNumbers;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// WinningNumbers is a count stored as read. Nothing here compares it with
				// ScratchSpots or with the MinNumber to MaxNumber range.
				winningNumbers = source.ReadInt32();
				instance.WinningNumbers = winningNumbers;
				continue;
			case 13:
				int scratchSpots;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ScratchSpots is read on its own. A card with 5 columns and 4 rows but
				// ScratchSpots 12 is stored exactly as given, with no check that 12 fits 5 × 4 =
				// 20.
				scratchSpots = source.ReadInt32();
				instance.ScratchSpots = scratchSpots;
				continue;
			case 14:
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// RepeatNumbers is a plain boolean with last-wins semantics.
				bool repeatNumbers = source.ReadBoolean();
				instance.RepeatNumbers = repeatNumbers;
				continue;
			case 15:
				int boardColumns;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// BoardColumns and BoardRows (field 16) are independent fields. The board size is
				// only their product wherever other code combines them.
				boardColumns = source.ReadInt32();
				instance.BoardColumns = boardColumns;
				continue;
			case 16:
				int boardRows;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				boardRows = source.ReadInt32();
				instance.BoardRows = boardRows;
				continue;
			case 17:
				int minNumber;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// MinNumber and MaxNumber (field 18) are stored separately. No ordering is
				// enforced, so a stream with MinNumber 50 and MaxNumber 10 gives an instance
				// holding exactly those values.
				minNumber = source.ReadInt32();
				instance.MinNumber = minNumber;
				continue;
			case 18:
				int maxNumber;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				maxNumber = source.ReadInt32();
				instance.MaxNumber = maxNumber;
				continue;
			case 19:
				float cosmicChance;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CosmicChance is the only field in this method read with ReadSingle. The later
				// chance and RTP fields use ReadDouble, and the reader call has to match the
				// encoding the writer used for that field.
				cosmicChance = source.ReadSingle();
				instance.CosmicChance = cosmicChance;
				continue;
			// Field numbers jump from 19 to 29. Numbers 1–4 and 20–28 have no case here, so they
			// drop to SkipField below.
			case 29:
				int charmId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CharmId and GoldenCharmId (field 30) are plain ids stored as read. Nothing here
				// looks them up or checks that they exist.
				charmId = source.ReadInt32();
				instance.CharmId = charmId;
				continue;
			case 30:
				int goldenCharmId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				goldenCharmId = source.ReadInt32();
				instance.GoldenCharmId = goldenCharmId;
				continue;
			case 31:
				double goldenCharmWinChance;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// GoldenCharmWinChance is a double stored as read. Nothing here limits it to the 0
				// to 1 range.
				goldenCharmWinChance = source.ReadDouble();
				instance.GoldenCharmWinChance = goldenCharmWinChance;
				continue;
			case 32:
				int charmGroupId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CharmGroupId is an int stored as read, like the other id fields.
				charmGroupId = source.ReadInt32();
				instance.CharmGroupId = charmGroupId;
				continue;
			case 33:
				int highRollerMinBetTier;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The high-roller fields from 33 to 39 come as a group: a minimum bet tier, two
				// charm ids, two prefab strings, an ingredient id and a name.
				highRollerMinBetTier = source.ReadInt32();
				instance.HighRollerMinBetTier = highRollerMinBetTier;
				continue;
			case 34:
				int highRollerCharmId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				highRollerCharmId = source.ReadInt32();
				instance.HighRollerCharmId = highRollerCharmId;
				continue;
			case 35:
				int highRollerGoldenCharmId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				highRollerGoldenCharmId = source.ReadInt32();
				instance.HighRollerGoldenCharmId = highRollerGoldenCharmId;
				continue;
			case 36:
			{
				string highRollerCardPrefab;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Same null-guarded string assignment as the other string fields, so a null value
				// keeps any prefab already set on a passed-in instance.
				highRollerCardPrefab = source.ReadString();
				if (highRollerCardPrefab != null)
				{
					instance.HighRollerCardPrefab = highRollerCardPrefab;
				}
				continue;
			}
			case 37:
			{
				string highRollerCosmicCardPrefab;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				highRollerCosmicCardPrefab = source.ReadString();
				if (highRollerCosmicCardPrefab != null)
				{
					instance.HighRollerCosmicCardPrefab = highRollerCosmicCardPrefab;
				}
				continue;
			}
			case 38:
				int highRollerRecipeIngredientId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// HighRollerRecipeIngredientId is an int id stored as read.
				highRollerRecipeIngredientId = source.ReadInt32();
				instance.HighRollerRecipeIngredientId = highRollerRecipeIngredientId;
				continue;
			case 39:
			{
				string highRollerName;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// HighRollerName follows the same null-guard rule as Name.
				highRollerName = source.ReadString();
				if (highRollerName != null)
				{
					instance.HighRollerName = highRollerName;
				}
				continue;
			}
			case 40:
				double jackpotRTP;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// JackpotRTP and JackpotWheelChance (field 41) are doubles stored as read, with no
				// limit on their range.
				jackpotRTP = source.ReadDouble();
				instance.JackpotRTP = jackpotRTP;
				continue;
			case 41:
				double jackpotWheelChance;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				jackpotWheelChance = source.ReadDouble();
				instance.JackpotWheelChance = jackpotWheelChance;
				continue;
			case 42:
				int symbolPoolValue;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				symbolPoolValue = source.ReadInt32();
				// Only 0 and 1 are accepted as SymbolPoolType values, and any other number, for
				// example 2, goes to ThrowEnumException. protobuf-net's ThrowEnumException throws,
				// but the compiler cannot see that, so the default branch still assigns a value to
				// satisfy definite assignment.
				switch (symbolPoolValue)
				{
				default:
					source.ThrowEnumException(typeof(global::BeltaZo.Domain.Entities.Enums.SymbolPoolType), symbolPoolValue);
					symbolPoolType = default(global::BeltaZo.Domain.Entities.Enums.SymbolPoolType);
					break;
				case 0:
				case 1:
					symbolPoolType = (global::BeltaZo.Domain.Entities.Enums.SymbolPoolType)symbolPoolValue;
					break;
				}
				// This line runs only when the value was 0 or 1, because other values throw before
				// reaching it.
				instance.SymbolPoolType = symbolPoolType;
				continue;
			case 43:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Repeated-message pattern: take the list already on the instance, or a new empty
				// list when there is none. The original reference is kept in existing so the code
				// can later tell whether items were appended in place.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.RewardEntries;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					// StartSubItem reads the element's length prefix and limits the reader to
					// those bytes, so the nested Read sees ReadFieldHeader return 0 at the
					// element's end. EndSubItem then checks that the element was fully consumed
					// and restores the outer limit. Dropping either call would let one entry's
					// bytes run into the next field.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null means each entry gets a fresh RewardEntry built by that type's
					// Read overload, never a shared or reused object.
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					// FieldNumber holds the current field number, 43 here. TryReadFieldHeader
					// consumes the next header only when it carries the same number, so
					// back-to-back entries are read in this inner loop. Any other header is left
					// in place for the outer ReadFieldHeader to pick up.
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				// Example: if RewardEntries already held 2 items and 3 entries arrive, the list
				// now holds 5, existing equals list and becomes null, and no setter runs. If
				// RewardEntries was null, a new list of 3 is made and assigned through the setter.
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.RewardEntries = existing;
				}
				continue;
			}
			case 44:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Same append-or-assign scheme as field 43, applied to CosmicRewardTiers.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.CosmicRewardTiers;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.CosmicRewardTiers = existing;
				}
				continue;
			}
			case 45:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Same scheme again, applied to GoodRewardTiers.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.GoodRewardTiers;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.GoodRewardTiers = existing;
				}
				continue;
			}
			case 46:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Elements here are BonusSpot rather than RewardEntry, so the matching Read
				// overload for BonusSpot is called inside the sub-item bracket.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.BonusSpot> list = instance.BonusSpots;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.BonusSpot> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.BonusSpot>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.BonusSpot> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.BonusSpot item = Read((global::BeltaZo.Domain.Entities.GameplayData.BonusSpot)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.BonusSpots = existing;
				}
				continue;
			}
			case 47:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ChestRewards uses the RewardEntry append-or-assign scheme.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.ChestRewards;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.ChestRewards = existing;
				}
				continue;
			}
			case 48:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// PayoutLines holds SlotsPayoutLine elements from the Slots namespace, each read
				// through that type's Read overload.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine> list = instance.PayoutLines;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine item = Read((global::BeltaZo.Domain.Entities.Slots.SlotsPayoutLine)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.PayoutLines = existing;
				}
				continue;
			}
			case 49:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// MysteryBoxRewards uses the same RewardEntry scheme as the lists above.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.MysteryBoxRewards;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.MysteryBoxRewards = existing;
				}
				continue;
			}
			case 50:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CharmRewards uses the same RewardEntry scheme as the lists above.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.CharmRewards;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.CharmRewards = existing;
				}
				continue;
			}
			case 51:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The FillData list property shares its name with its element type FillData. The
				// item type comes from the namespace-qualified generic argument.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.FillData> list = instance.FillData;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.FillData> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.FillData>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.FillData> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.FillData item = Read((global::BeltaZo.Domain.Entities.GameplayData.FillData)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.FillData = existing;
				}
				continue;
			}
			case 52:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// HighLevelRewards is the last RewardEntry list, handled the same way.
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> list = instance.HighLevelRewards;
				global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> existing = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
				}
				int fieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.GameplayData.RewardEntry> target = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					global::BeltaZo.Domain.Entities.GameplayData.RewardEntry item = Read((global::BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
					fieldNumber = source.FieldNumber;
				}
				while (source.TryReadFieldHeader(fieldNumber));
				existing = ((existing == list) ? null : list);
				if (existing != null)
				{
					instance.HighLevelRewards = existing;
				}
				continue;
			}
			case 53:
			{
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// XpSpots is the only repeated scalar field in this method. As with the message
				// lists, the original reference is kept in xpSpots to decide later whether the
				// setter needs to run.
				global::System.Collections.Generic.List<int> list = instance.XpSpots;
				global::System.Collections.Generic.List<int> xpSpots = list;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<int>();
				}
				// WireType.String means the ints arrive packed: one header, one length prefix,
				// then varints back to back. Any other wire type means each int has its own
				// header. For the values 4, 7 and 9, the packed form is one header followed by 3
				// value bytes, while the unpacked form is three separate header-and-value pairs.
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber;
					do
					{
						// The unpacked path uses the same TryReadFieldHeader loop as the message
						// lists, so consecutive field 53 values are gathered in one pass.
						list.Add(source.ReadInt32());
						fieldNumber = source.FieldNumber;
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// HasSubValue stays true while bytes remain inside the packed block. An empty
					// packed block adds nothing, and the StartSubItem and EndSubItem pair still
					// consumes it.
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, source);
				}
				// If nothing existed before, the new list is assigned even when the packed block
				// was empty, so XpSpots ends up as an empty list rather than null.
				xpSpots = ((xpSpots == list) ? null : list);
				if (xpSpots != null)
				{
					instance.XpSpots = xpSpots;
				}
				continue;
			}
			case 54:
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// HasBonusSpot is a plain boolean. Nothing here ties it to BonusSpotMax or to the
				// BonusSpots list.
				bool hasBonusSpot = source.ReadBoolean();
				instance.HasBonusSpot = hasBonusSpot;
				continue;
			case 55:
				int bonusSpotMax;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// BonusSpotMax is stored as read, without comparing it to the number of BonusSpots
				// entries.
				bonusSpotMax = source.ReadInt32();
				instance.BonusSpotMax = bonusSpotMax;
				continue;
			case 56:
				int xpSpotsMin;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// XpSpotsMin and XpSpotsMax (field 57) are independent fields with no ordering
				// check, so a min of 6 with a max of 2 is kept as given.
				xpSpotsMin = source.ReadInt32();
				instance.XpSpotsMin = xpSpotsMin;
				continue;
			case 57:
				int xpSpotsMax;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				xpSpotsMax = source.ReadInt32();
				instance.XpSpotsMax = xpSpotsMax;
				continue;
			case 58:
				int xpPerSpotMin;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// XpPerSpotMin and XpPerSpotMax (field 59) follow the same rule: each is stored as
				// read and never checked against the other.
				xpPerSpotMin = source.ReadInt32();
				instance.XpPerSpotMin = xpPerSpotMin;
				continue;
			case 59:
				int xpPerSpotMax;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				xpPerSpotMax = source.ReadInt32();
				instance.XpPerSpotMax = xpPerSpotMax;
				continue;
			case 60:
				bool hasChest;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// HasChest is separate from ChestUnlockAmount and ChestRewards. The reader sets
				// each field only when it is present on the wire.
				hasChest = source.ReadBoolean();
				instance.HasChest = hasChest;
				continue;
			case 61:
				int chestUnlockAmount;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ChestUnlockAmount is an int stored as read, with no lower bound applied.
				chestUnlockAmount = source.ReadInt32();
				instance.ChestUnlockAmount = chestUnlockAmount;
				continue;
			case 62:
				int scratchEntrySpots;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ScratchEntrySpots is stored separately from ScratchSpots (field 13), and this
				// method does not check one against the other.
				scratchEntrySpots = source.ReadInt32();
				instance.ScratchEntrySpots = scratchEntrySpots;
				continue;
			case 63:
			{
				string cardPrefab;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CardPrefab and CosmicCardPrefab (field 64) keep any current value when the read
				// gives null.
				cardPrefab = source.ReadString();
				if (cardPrefab != null)
				{
					instance.CardPrefab = cardPrefab;
				}
				continue;
			}
			case 64:
			{
				string cosmicCardPrefab;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				cosmicCardPrefab = source.ReadString();
				if (cosmicCardPrefab != null)
				{
					instance.CosmicCardPrefab = cosmicCardPrefab;
				}
				continue;
			}
			// Field 65 has no case, so it is skipped. Numbering then continues at 66.
			case 66:
				double baselineRTPScale;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Fields 66 to 74 are all doubles read with ReadDouble and assigned directly.
				// Scales, increases and multipliers are stored as given, with no check for zero or
				// negative values.
				baselineRTPScale = source.ReadDouble();
				instance.BaselineRTPScale = baselineRTPScale;
				continue;
			case 67:
				double baselineRTPIncrease;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				baselineRTPIncrease = source.ReadDouble();
				instance.BaselineRTPIncrease = baselineRTPIncrease;
				continue;
			case 68:
				double cosmicRTP;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				cosmicRTP = source.ReadDouble();
				instance.CosmicRTP = cosmicRTP;
				continue;
			case 69:
				double cosmicPrizeMult;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				cosmicPrizeMult = source.ReadDouble();
				instance.CosmicPrizeMult = cosmicPrizeMult;
				continue;
			case 70:
				double cosmicTierRTPIncrease;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				cosmicTierRTPIncrease = source.ReadDouble();
				instance.CosmicTierRTPIncrease = cosmicTierRTPIncrease;
				continue;
			case 71:
				double cosmicExpMult;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				cosmicExpMult = source.ReadDouble();
				instance.CosmicExpMult = cosmicExpMult;
				continue;
			case 72:
				double scratchFrenzyRTP;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ScratchFrenzyRTP and ScratchFrenzyRTPPerCard (field 73) are separate values, and
				// this method does not combine them.
				scratchFrenzyRTP = source.ReadDouble();
				instance.ScratchFrenzyRTP = scratchFrenzyRTP;
				continue;
			case 73:
				double scratchFrenzyRTPPerCard;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				scratchFrenzyRTPPerCard = source.ReadDouble();
				instance.ScratchFrenzyRTPPerCard = scratchFrenzyRTPPerCard;
				continue;
			case 74:
				double chestGemRTP;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ChestGemRTP is the last double in the RTP group.
				chestGemRTP = source.ReadDouble();
				instance.ChestGemRTP = chestGemRTP;
				continue;
			case 75:
				int maxSplitCount;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// MaxSplitCount and MinSplitCountDesired (field 76) are read independently. A
				// desired minimum above the maximum is stored unchanged.
				maxSplitCount = source.ReadInt32();
				instance.MaxSplitCount = maxSplitCount;
				continue;
			case 76:
				int minSplitCountDesired;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				minSplitCountDesired = source.ReadInt32();
				instance.MinSplitCountDesired = minSplitCountDesired;
				continue;
			case 77:
				int currentSlotsDatabaseId;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// CurrentSlotsDatabaseId is an int id stored as read.
				currentSlotsDatabaseId = source.ReadInt32();
				instance.CurrentSlotsDatabaseId = currentSlotsDatabaseId;
				continue;
			case 78:
				int minBetTier;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// MinBetTier is read separately from HighRollerMinBetTier (field 33). This method
				// does not relate the two.
				minBetTier = source.ReadInt32();
				instance.MinBetTier = minBetTier;
				continue;
			case 79:
			{
				string chestPrefab;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// ChestPrefab and HighRollerChestPrefab (field 80) are the last string fields,
				// with the same null-guard rule. Field 80 is the highest number that has a case.
				chestPrefab = source.ReadString();
				if (chestPrefab != null)
				{
					instance.ChestPrefab = chestPrefab;
				}
				continue;
			}
			case 80:
			{
				string highRollerChestPrefab;
				if (instance == null)
				{
					global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
					ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				highRollerChestPrefab = source.ReadString();
				if (highRollerChestPrefab != null)
				{
					instance.HighRollerChestPrefab = highRollerChestPrefab;
				}
				continue;
			}
			}
			// Only field numbers without a case reach this point. The instance is still created
			// here, so a message holding nothing but unknown fields gives back an object rather
			// than null.
			if (instance == null)
			{
				global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
				ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			// SkipField consumes the unknown field's payload according to its wire type, so the
			// next ReadFieldHeader starts cleanly at the following header.
			source.SkipField();
		}
		// This covers an empty message, where no header is read and the loop body never runs,
		// leaving instance null when none was passed in. A default ScratchCardData is created here
		// instead.
		if (instance == null)
		{
			global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData created = new global::BeltaZo.Domain.Entities.GameplayData.ScratchCardData();
			ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		// The result is never null. When a non-null instance was passed in, this is that same
		// object with the stream's fields merged into it.
		return instance;
	}
}

#endregion
