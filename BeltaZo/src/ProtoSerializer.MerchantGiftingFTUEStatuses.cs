/*
 * Converts several game-state and catalogue types to and from the protobuf wire format with
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write method emits a field header
 * followed by its value, and skips most fields that hold zero, null or the enum default. Each Read
 * method loops over field headers, creates the target object on the first field when none was
 * passed in, and registers it with NoteObject. Unknown fields are skipped, so the read does not
 * fail on them. BaseIndexedGameItem is written polymorphically: the concrete subtype goes first as
 * a nested sub-item under its own field number, followed by the shared base fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities;
using BeltaZo.Domain.Entities.Slotscraft;

public sealed partial class ProtoSerializer : TypeModel
{
	/// <summary>
	/// Emits fields 50–54 as varints. A field that holds zero is not written, so when the data is
	/// read back, that property keeps whatever value the reader's object already had.
	/// </summary>
	private static void Write(TravelingMerchantStatus obj, ProtoWriter dest)
	{
		// Only the exact type is accepted, because this writer emits just these five fields. A
		// subclass would silently lose its extra data, so it throws instead.
		if (obj.GetType() != typeof(TravelingMerchantStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(TravelingMerchantStatus), obj.GetType());
		}

		int value = obj.StartCurrencyId;
		if (value != 0) {
			ProtoWriter.WriteFieldHeader(50, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value, dest);
		}

		// The quantity is a long and is written with WriteInt64. A value such as 5,000,000,000
		// would not fit the Int32 writes used for the other fields.
		long value2 = obj.StartCurrencyQuantity;
		if (value2 != 0L) {
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
			ProtoWriter.WriteInt64(value2, dest);
		}

		int value3 = obj.EndCurrencyId;
		if (value3 != 0) {
			ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value3, dest);
		}

		int value4 = obj.PurchaseTimes;
		if (value4 != 0) {
			ProtoWriter.WriteFieldHeader(53, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value4, dest);
		}

		int value5 = obj.NumNeeded;
		if (value5 != 0) {
			ProtoWriter.WriteFieldHeader(54, WireType.Variant, dest);
			ProtoWriter.WriteInt32(value5, dest);
		}
	}

	/// <summary>
	/// obj may be null on entry. Once at least one field has been seen, the returned instance is
	/// either the caller's object updated in place or a new one.
	/// </summary>
	private static TravelingMerchantStatus Read(TravelingMerchantStatus obj, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 50: {
					// The object is created only when the first field arrives. NoteObject
					// registers the new instance with the reader so that protobuf-net's object
					// tracking can refer to it.
					if (obj == null) {
						TravelingMerchantStatus dummy = new TravelingMerchantStatus();
						ProtoReader.NoteObject(dummy, source);
						obj = dummy;
					}
					int startCurrencyId = source.ReadInt32();
					obj.StartCurrencyId = startCurrencyId;
					continue;
				}
				case 51: {
					if (obj == null) {
						TravelingMerchantStatus dummy2 = new TravelingMerchantStatus();
						ProtoReader.NoteObject(dummy2, source);
						obj = dummy2;
					}
					long startCurrencyQuantity = source.ReadInt64();
					obj.StartCurrencyQuantity = startCurrencyQuantity;
					continue;
				}
				case 52: {
					if (obj == null) {
						TravelingMerchantStatus dummy3 = new TravelingMerchantStatus();
						ProtoReader.NoteObject(dummy3, source);
						obj = dummy3;
					}
					int endCurrencyId = source.ReadInt32();
					obj.EndCurrencyId = endCurrencyId;
					continue;
				}
				case 53: {
					if (obj == null) {
						TravelingMerchantStatus dummy4 = new TravelingMerchantStatus();
						ProtoReader.NoteObject(dummy4, source);
						obj = dummy4;
					}
					int purchaseTimes = source.ReadInt32();
					obj.PurchaseTimes = purchaseTimes;
					continue;
				}
				case 54: {
						if (obj == null) {
							TravelingMerchantStatus dummy5 = new TravelingMerchantStatus();
							ProtoReader.NoteObject(dummy5, source);
							obj = dummy5;
						}
						int numNeeded = source.ReadInt32();
						obj.NumNeeded = numNeeded;
						continue;
					}
			}
			// An unrecognised field number still forces the object to exist. SkipField then
			// discards that field's payload, so a field such as 55 is ignored without error.
			if (obj == null) {
                TravelingMerchantStatus dummy6 = new TravelingMerchantStatus();
                ProtoReader.NoteObject(dummy6, source);
                obj = dummy6;
            }

            source.SkipField();
        }
		
        // Even an empty message with a null obj yields a new instance, so callers never receive
        // null from this method.
        if (obj != null) return obj;
        
        {
            TravelingMerchantStatus dummy = new TravelingMerchantStatus();
            ProtoReader.NoteObject(dummy, source);
            return dummy;
        }
    }

    private static void Write(GiftingStatus obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(GiftingStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(GiftingStatus), obj.GetType());
		}

		// Unlike the other fields in this file, the reset time is written unconditionally, even
		// when it is default(DateTime).
		DateTime nextGiftResetTime = obj.NextGiftResetTime;
		// The field uses WireType.String because BclHelpers encodes a DateTime as a
		// length-prefixed nested message, not as a plain varint.
		ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
		BclHelpers.WriteDateTime(nextGiftResetTime, dest);
		int giftsCollected = obj.GiftsCollected;
		if (giftsCollected != 0) {
			ProtoWriter.WriteFieldHeader(51, WireType.Variant, dest);
			ProtoWriter.WriteInt32(giftsCollected, dest);
		}
	}

	private static GiftingStatus Read(GiftingStatus obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 50: {
					if (obj == null) {
						GiftingStatus dummy = new GiftingStatus();
						ProtoReader.NoteObject(dummy, source);
						obj = dummy;
					}

					// ReadDateTime decodes the nested form produced by BclHelpers.WriteDateTime in
					// the matching Write.
					DateTime nextGiftResetTime = BclHelpers.ReadDateTime(source);
					obj.NextGiftResetTime = nextGiftResetTime;
					continue;
				}
				case 51: {
						if (obj == null) {
							GiftingStatus dummy2 = new GiftingStatus();
							ProtoReader.NoteObject(dummy2, source);
							obj = dummy2;
						}

						int giftsCollected = source.ReadInt32();
						obj.GiftsCollected = giftsCollected;
						continue;
					}
			}
			if (obj == null) {
                GiftingStatus dummy3 = new GiftingStatus();
                ProtoReader.NoteObject(dummy3, source);
                obj = dummy3;
            }

            source.SkipField();
        }

        if (obj != null) return obj;
        
        {
            GiftingStatus dummy = new GiftingStatus();
            ProtoReader.NoteObject(dummy, source);
            return dummy;
        }
    }

    /// <summary>
    /// A null dictionary writes nothing. Otherwise each entry becomes a separate field-50
    /// length-prefixed sub-item, so a map with 3 entries produces three field-50 records.
    /// </summary>
    private static void Write(FTUEStatus obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(FTUEStatus)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(FTUEStatus), obj.GetType());
		}
		Dictionary<int, bool> hasSeenBuildingTypeFTUEScreen = obj.HasSeenBuildingTypeFTUEScreen;
		if (hasSeenBuildingTypeFTUEScreen == null) {
			return;
		}
		Dictionary<int, bool> first = hasSeenBuildingTypeFTUEScreen;
		using (Dictionary<int, bool>.Enumerator enumerator = first.GetEnumerator()) {
			while (enumerator.MoveNext()) {
				KeyValuePair<int, bool> current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(50, WireType.String, dest);
				// The sub-item token marks where the entry starts so that EndSubItem can complete
				// its length prefix. The order StartSubItem, Write, EndSubItem must be kept.
				SubItemToken token = ProtoWriter.StartSubItem(null, dest);
				// Delegates the key and value encoding to the KeyValuePair<int, bool> overload of
				// Write in this class.
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	private static FTUEStatus Read(FTUEStatus obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 50: {
					if (obj == null) {
						FTUEStatus dummy = new FTUEStatus();
						ProtoReader.NoteObject(dummy, source);
						obj = dummy;
					}
					// An existing dictionary is reused, so incoming entries merge into it. A new
					// one is created only when the property is null.
					Dictionary<int, bool> hasSeenBuildingTypeFTUEScreen = obj.HasSeenBuildingTypeFTUEScreen;
					Dictionary<int, bool> dictionary = hasSeenBuildingTypeFTUEScreen;
					if (hasSeenBuildingTypeFTUEScreen == null) {
						hasSeenBuildingTypeFTUEScreen = new Dictionary<int, bool>();
					}
					// The field number is kept so the do/while can consume the consecutive
					// repeated entries in one pass.
					int fieldNumber = source.FieldNumber;
					do {
						Dictionary<int, bool> target = hasSeenBuildingTypeFTUEScreen;
						KeyValuePair<int, bool> key = default(KeyValuePair<int, bool>);
						// Each entry is a nested message. The Read overload for KeyValuePair
						// parses it between StartSubItem and EndSubItem, starting from a default
						// pair.
						SubItemToken token = ProtoReader.StartSubItem(source);
						KeyValuePair<int, bool> value = Read(key, source);
						ProtoReader.EndSubItem(token, source);
						((ICollection<KeyValuePair<int, bool>>)target).Add(value);
					} while (source.TryReadFieldHeader(fieldNumber));
					// The property is set only when a new dictionary was created. A reused
					// dictionary has already been filled in place.
					if (dictionary != hasSeenBuildingTypeFTUEScreen) {
						obj.HasSeenBuildingTypeFTUEScreen = hasSeenBuildingTypeFTUEScreen;
					}
					continue;
				}
			}
			if (obj == null) {
                FTUEStatus dummy = new FTUEStatus();
                ProtoReader.NoteObject(dummy, source);
                obj = dummy;
            }

            source.SkipField();
        }

        if (obj != null) return obj;
        
        {
            FTUEStatus dummy = new FTUEStatus();
            ProtoReader.NoteObject(dummy, source);
            return dummy;
        }
    }

    /// <summary>
    /// Writes the optional string id as field 51 and the dialogue type as field 52. The type is
    /// written only when it differs from PlayerToAI.
    /// </summary>
    private static void Write(ConversationType collection, ProtoWriter dest)
	{
		if (collection.GetType() != typeof(ConversationType)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(ConversationType), collection.GetType());
		}

		string conversationStringId = collection.ConversationStringId;
		if (conversationStringId != null) {
			ProtoWriter.WriteFieldHeader(51, WireType.String, dest);
			ProtoWriter.WriteString(conversationStringId, dest);
		}

		ConversationType.DialogueType type = collection.Type;
		// The enum is mapped explicitly to 0, 1 or 2, so the wire values do not depend on the
		// members' numeric values in C#.
		if (type != ConversationType.DialogueType.PlayerToAI) {
			ProtoWriter.WriteFieldHeader(52, WireType.Variant, dest);
			ConversationType.DialogueType dialogueType = type;
			if (dialogueType == ConversationType.DialogueType.PlayerToAI) {
				ProtoWriter.WriteInt32(0, dest);
			} else if (dialogueType == ConversationType.DialogueType.PlayerToAIIllustrated) {
				ProtoWriter.WriteInt32(1, dest);
			} else if (dialogueType == ConversationType.DialogueType.AIToPlayerIllustrated) {
				ProtoWriter.WriteInt32(2, dest);
			} else {
				// Any value outside the three known members, for example an int cast to the enum,
				// makes the writer throw and aborts serialization.
				ProtoWriter.ThrowEnumException(dest, dialogueType);
			}
		}
	}

	private static ConversationType Read(ConversationType obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 51: {
						if (obj == null) {
							ConversationType dummy = new ConversationType();
							ProtoReader.NoteObject(dummy, source);
							obj = dummy;
						}

						string conversationStringId = source.ReadString();
						// A null string leaves the existing id unchanged rather than overwriting
						// it.
						if (conversationStringId != null) {
							obj.ConversationStringId = conversationStringId;
						}
						continue;
					}
				case 52: {
						if (obj == null) {
							ConversationType dummy2 = new ConversationType();
							ProtoReader.NoteObject(dummy2, source);
							obj = dummy2;
						}

						// The inverse of the writer's mapping: 0, 1 and 2 map back to the three
						// members, and any other number throws through ThrowEnumException.
						int num2 = source.ReadInt32();
						ConversationType.DialogueType type = default(ConversationType.DialogueType);
						switch (num2) {
							case 0:
								type = ConversationType.DialogueType.PlayerToAI;
								break;
							case 1:
								type = ConversationType.DialogueType.PlayerToAIIllustrated;
								break;
							case 2:
								type = ConversationType.DialogueType.AIToPlayerIllustrated;
								break;
							default:
								source.ThrowEnumException(typeof(ConversationType.DialogueType), num2);
								break;
						}
						obj.Type = type;
						continue;
					}
			}
			if (obj == null) {
                ConversationType dummy = new ConversationType();
                ProtoReader.NoteObject(dummy, source);
                obj = dummy;
            }

            source.SkipField();
        }

        if (obj != null) return obj;
        
        {
            ConversationType dummy = new ConversationType();
            ProtoReader.NoteObject(dummy, source);
            return dummy;
        }
    }

    /// <summary>
    /// The checks run in the order shown, and the first matching subtype decides the field number
    /// (302 through 315). That subtype's own fields are written inside a nested sub-item. For
    /// example, a QuestType produces a field-305 sub-item, then the base fields 1–10 at the outer
    /// level.
    /// </summary>
    private static void Write(BaseIndexedGameItem collection, ProtoWriter dest)
	{
		if (!(collection is BuildingType)) {
			if (!(collection is CurrencyType)) {
				if (!(collection is CombatantType)) {
					if (!(collection is QuestType)) {
						if (!(collection is RecipeType)) {
							if (!(collection is SpawnTable)) {
								if (!(collection is ZoneType)) {
									if (!(collection is DamageType)) {
										if (!(collection is DamageUpgradeType)) {
											if (!(collection is WheelType)) {
												if (!(collection is VIPType)) {
													if (!(collection is PushNotificationType)) {
														if (!(collection is TrapType)) {
															if (!(collection is ConversationType)) {
																// If no listed subtype matches, only an exact
																// BaseIndexedGameItem is accepted. Any other derived
																// type throws, because its data would have no field
																// number here.
																if (collection.GetType() != typeof(BaseIndexedGameItem)) {
																	TypeModel.ThrowUnexpectedSubtype(typeof(BaseIndexedGameItem), collection.GetType());
																}
															} else {
																// ConversationType's own fields, 51 and 52, go
																// inside this sub-item, written by the
																// ConversationType Write above.
																ProtoWriter.WriteFieldHeader(315, WireType.String, dest);
																SubItemToken token;
																token = ProtoWriter.StartSubItem(null, dest);
																Write((ConversationType)collection, dest);
																ProtoWriter.EndSubItem(token, dest);
															}
														} else {
															ProtoWriter.WriteFieldHeader(314, WireType.String, dest);
															SubItemToken token2;
															token2 = ProtoWriter.StartSubItem(null, dest);
															Write((TrapType)collection, dest);
															ProtoWriter.EndSubItem(token2, dest);
														}
													} else {
														ProtoWriter.WriteFieldHeader(313, WireType.String, dest);
														SubItemToken token3;
														token3 = ProtoWriter.StartSubItem(null, dest);
														Write((PushNotificationType)collection, dest);
														ProtoWriter.EndSubItem(token3, dest);
													}
												} else {
													ProtoWriter.WriteFieldHeader(312, WireType.String, dest);
													SubItemToken token4;
													token4 = ProtoWriter.StartSubItem(null, dest);
													Write((VIPType)collection, dest);
													ProtoWriter.EndSubItem(token4, dest);
												}
											} else {
												ProtoWriter.WriteFieldHeader(311, WireType.String, dest);
												SubItemToken token5;
												token5 = ProtoWriter.StartSubItem(null, dest);
												Write((WheelType)collection, dest);
												ProtoWriter.EndSubItem(token5, dest);
											}
										} else {
											ProtoWriter.WriteFieldHeader(310, WireType.String, dest);
											SubItemToken token6;
											token6 = ProtoWriter.StartSubItem(null, dest);
											Write((DamageUpgradeType)collection, dest);
											ProtoWriter.EndSubItem(token6, dest);
										}
									} else {
										ProtoWriter.WriteFieldHeader(309, WireType.String, dest);
										SubItemToken token7;
										token7 = ProtoWriter.StartSubItem(null, dest);
										Write((DamageType)collection, dest);
										ProtoWriter.EndSubItem(token7, dest);
									}
								} else {
									ProtoWriter.WriteFieldHeader(308, WireType.String, dest);
									SubItemToken token8;
									token8 = ProtoWriter.StartSubItem(null, dest);
									Write((ZoneType)collection, dest);
									ProtoWriter.EndSubItem(token8, dest);
								}
							} else {
								ProtoWriter.WriteFieldHeader(307, WireType.String, dest);
								SubItemToken token9;
								token9 = ProtoWriter.StartSubItem(null, dest);
								Write((SpawnTable)collection, dest);
								ProtoWriter.EndSubItem(token9, dest);
							}
						} else {
							ProtoWriter.WriteFieldHeader(306, WireType.String, dest);
							SubItemToken token10;
							token10 = ProtoWriter.StartSubItem(null, dest);
							Write((RecipeType)collection, dest);
							ProtoWriter.EndSubItem(token10, dest);
						}
					} else {
						ProtoWriter.WriteFieldHeader(305, WireType.String, dest);
						SubItemToken token11;
						token11 = ProtoWriter.StartSubItem(null, dest);
						Write((QuestType)collection, dest);
						ProtoWriter.EndSubItem(token11, dest);
					}
				} else {
					ProtoWriter.WriteFieldHeader(304, WireType.String, dest);
					SubItemToken token12;
					token12 = ProtoWriter.StartSubItem(null, dest);
					Write((CombatantType)collection, dest);
					ProtoWriter.EndSubItem(token12, dest);
				}
			} else {
				ProtoWriter.WriteFieldHeader(303, WireType.String, dest);
				SubItemToken token13;
				token13 = ProtoWriter.StartSubItem(null, dest);
				Write((CurrencyType)collection, dest);
				ProtoWriter.EndSubItem(token13, dest);
			}
		} else {
			ProtoWriter.WriteFieldHeader(302, WireType.String, dest);
			SubItemToken token14;
			token14 = ProtoWriter.StartSubItem(null, dest);
			Write((BuildingType)collection, dest);
			ProtoWriter.EndSubItem(token14, dest);
		}

		// The base fields follow the subtype block at the outer message level. Zero ints and null
		// strings are omitted.
		int id = collection.Id;
		if (id != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(id, dest);
		}

		string name = collection.Name;
		if (name != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}

		string internalName = collection.InternalName;
		if (internalName != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(internalName, dest);
		}

		string spriteName = collection.SpriteName;
		if (spriteName != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(spriteName, dest);
		}

		string prefabName = collection.PrefabName;
		if (prefabName != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(prefabName, dest);
		}

		int parentId = collection.ParentId;
		if (parentId != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(parentId, dest);
		}

		int rank = collection.Rank;
		if (rank != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rank, dest);
		}

		// A null list writes nothing, and an empty list also writes nothing. Each child becomes
		// its own field-8 sub-item, in list order.
		List<IChildGameItem> children = collection.Children;
		if (children != null) {
			List<IChildGameItem> first = children;
			using (List<IChildGameItem>.Enumerator enumerator = first.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					IChildGameItem current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
					SubItemToken token15;
					// This is the only sub-item in this file that passes the actual instance to
					// StartSubItem instead of null. protobuf-net uses this argument to track the
					// object that is currently being nested.
					token15 = ProtoWriter.StartSubItem(current, dest);
					// Dispatches to the IChildGameItem overload of Write in this class, which
					// encodes whichever child type is present.
					Write(current, dest);
					ProtoWriter.EndSubItem(token15, dest);
				}
			}
		}

		// Fields 9 and 10 are written last. A reader sees them after the repeated field-8
		// children, although protobuf readers accept fields in any order.
		string trayPrefabName = collection.TrayPrefabName;
		if (trayPrefabName != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
			ProtoWriter.WriteString(trayPrefabName, dest);
		}

		string description = collection.Description;
		if (description != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(description, dest);
		}
	}
}
