	/*
	 * Reads and writes several Slotscraft definition types in the protobuf wire format. Each Write
	 * emits only the fields that differ from their default (nonzero, non-null or true), each with
	 * a fixed field number. Each Read loops over field headers, creates its instance only when it
	 * first needs one, and skips field numbers it does not know. CombatantType is the base of an
	 * inheritance pair: the HeroType or MonsterType part is nested as a length-prefixed sub-item
	 * under field 20 or 21 and written before the base fields 50–62. On reading, that tag decides
	 * the concrete object, because these methods never construct a plain CombatantType. Field
	 * numbers and wire types must match between the Write and Read of each type.
	 */
	using System;
	using ProtoBuf;
	using ProtoBuf.Meta;
	using BeltaZo.Domain.Entities.Slotscraft;
	
	
	/// <summary>
	/// Serializer
	/// </summary>
	public sealed partial class ProtoSerializer : TypeModel
	{
		/// <summary>
		/// Read
		/// </summary>
		private static BeltaZo.Domain.Entities.Slotscraft.BuildingType Read(BeltaZo.Domain.Entities.Slotscraft.BuildingType a, ProtoBuf.ProtoReader b)
		{
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop. Fields may come in any order, and a repeated field number
			// overwrites the earlier value.
			while (b.ReadFieldHeader() > 0)
			{
				switch (b.FieldNumber)
				{
					case 51:
					{
						// The instance is created lazily, so an instance passed in by the caller
						// is filled in rather than replaced. NoteObject registers the newly
						// created object with the reader.
						if (a == null)
						{
							var local = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local, b);
							a = local;
						}
						var local1 = b.ReadInt32();
						// Only the wire values 0 to 17 map to a BuildingPurpose; any other value
						// throws instead of storing an undefined enum, so a new purpose must be
						// added here and on the writing side together.
						switch (local1)
						{
							case ((int)0):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Farm;
								break;
							}
							case ((int)1):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Lumberjack;
								break;
							}
							case ((int)2):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Quarry;
								break;
							}
							case ((int)3):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Gold;
								break;
							}
							case ((int)4):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Resource;
								break;
							}
							case ((int)5):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Trade;
								break;
							}
							case ((int)6):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Mail;
								break;
							}
							case ((int)7):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Wall;
								break;
							}
							case ((int)8):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Resting;
								break;
							}
							case ((int)9):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Inn;
								break;
							}
							case ((int)10):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.BattleMaster;
								break;
							}
							case ((int)11):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Bridge;
								break;
							}
							case ((int)12):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Crafter;
								break;
							}
							case ((int)13):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.CurrencyHouse;
								break;
							}
							case ((int)14):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.House;
								break;
							}
							case ((int)15):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Slot;
								break;
							}
							case ((int)16):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.Tavern;
								break;
							}
							case ((int)17):
							{
								a.Purpose = BeltaZo.Domain.Entities.Enums.BuildingPurpose.TownHall;
								break;
							}
							default:
							{
								b.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.BuildingPurpose), local1);
								break;
							}
						}
						break;
					}
					case 52:
					{
						if (a == null)
						{
							var local2 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local2, b);
							a = local2;
						}
						// Unlike Purpose, this value is cast straight to RewardType with no range
						// check, so any integer on the wire is stored as it is.
						a.EntityTypeId = ((BeltaZo.Domain.Entities.Enums.RewardType)(b.ReadInt32()));
						break;
					}
					case 53:
					{
						if (a == null)
						{
							var local3 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local3, b);
							a = local3;
						}
						a.EntityItemId = b.ReadInt32();
						break;
					}
					case 54:
					{
						if (a == null)
						{
							var local4 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local4, b);
							a = local4;
						}
						a.Timer = b.ReadInt32();
						break;
					}
					case 55:
					{
						if (a == null)
						{
							var local5 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local5, b);
							a = local5;
						}
						a.ShortRewardType = ((BeltaZo.Domain.Entities.Enums.RewardType)(b.ReadInt32()));
						break;
					}
					case 56:
					{
						if (a == null)
						{
							var local6 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local6, b);
							a = local6;
						}
						a.ShortRewardItemId = b.ReadInt32();
						break;
					}
					case 57:
					{
						if (a == null)
						{
							var local7 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local7, b);
							a = local7;
						}
						// ShortRewardAmount is the one 64-bit field in this type and must be read
						// with ReadInt64 to match its encoding.
						a.ShortRewardAmount = b.ReadInt64();
						break;
					}
					case 58:
					{
						if (a == null)
						{
							var local8 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local8, b);
							a = local8;
						}
						a.UnlockedFriendSlots = b.ReadInt32();
						break;
					}
					case 59:
					{
						if (a == null)
						{
							var local9 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local9, b);
							a = local9;
						}
						a.MaxFriendSlots = b.ReadInt32();
						break;
					}
					case 60:
					{
						if (a == null)
						{
							var local10 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local10, b);
							a = local10;
						}
						var local11 = b.ReadString();
						// A null string leaves FTUESprite at whatever value the instance already
						// had. An empty string is non-null and is stored.
						if (local11 != null)
						{
							a.FTUESprite = local11;
						}
						break;
					}
					case 61:
					{
						if (a == null)
						{
							var local12 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local12, b);
							a = local12;
						}
						var local13 = b.ReadString();
						if (local13 != null)
						{
							a.EmptyPlotPrefab = local13;
						}
						break;
					}
					default:
					{
						// Even when only unknown fields arrive, an instance is still created.
						// SkipField consumes the unrecognised field whatever its wire type, so the
						// data can carry fields this reader does not handle.
						if (a == null)
						{
							var local14 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
							ProtoBuf.ProtoReader.NoteObject(local14, b);
							a = local14;
						}
						b.SkipField();
						break;
					}
				}
			}
			
			// A message with no fields at all still yields a fresh BuildingType with default
			// values when none was supplied, never null.
			if (a == null)
			{
				var local15 = new BeltaZo.Domain.Entities.Slotscraft.BuildingType();
				ProtoBuf.ProtoReader.NoteObject(local15, b);
				a = local15;
			}
			
			return a;
		}
		
		/// <summary>
		/// Write implementation, Type: CurrencyType
		/// </summary>
		private static void Write(BeltaZo.Domain.Entities.Slotscraft.CurrencyType a, ProtoBuf.ProtoWriter b)
		{
			// Only the exact CurrencyType is accepted. A subclass instance throws, because this
			// method has no way to write the subclass's extra data.
			if ((((object)(a)).GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.CurrencyType)))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.CurrencyType), ((object)(a)).GetType());
			}
			// Default values are left out of the output, so a rank of 0 writes nothing. On
			// reading, the property then keeps the value it was constructed with, so a round trip
			// only restores 0 if that is also the constructed value.
			var local = a.MinResourceMachineRank;
			if (local != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local, b);
			}
			
			var local1 = a.MapPrefab;
			// Only a null MapPrefab is omitted. An empty string still writes field 52 with length
			// zero.
			if (local1 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(local1, b);
			}
			var local2 = a.CannotBePurchased;
			// Only true is written. False is left out and reads back as the constructed value.
			if ((local2 == true))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean((bool)(local2), b);
			}
			var local3 = a.ZoneTypeId;
			if (local3 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local3, b);
			}
		}
		
		/// <summary>
		/// Read
		/// </summary>
		private static BeltaZo.Domain.Entities.Slotscraft.CurrencyType Read(BeltaZo.Domain.Entities.Slotscraft.CurrencyType a, ProtoBuf.ProtoReader b)
		{
			// Field numbers 51–54 and their read calls mirror the CurrencyType Write above.
			// Changing one side without the other shifts values into the wrong properties or into
			// SkipField.
			while (b.ReadFieldHeader() > 0)
			{
				switch (b.FieldNumber)
				{
					case 51:
					{
						if (a == null)
						{
							var local = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
							ProtoBuf.ProtoReader.NoteObject(local, b);
							a = local;
						}
						a.MinResourceMachineRank = b.ReadInt32();
						break;
					}
					case 52:
					{
						if (a == null)
						{
							var local1 = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
							ProtoBuf.ProtoReader.NoteObject(local1, b);
							a = local1;
						}
						var local2 = b.ReadString();
						if (local2 != null)
						{
							a.MapPrefab = local2;
						}
						break;
					}
					case 53:
					{
						if (a == null)
						{
							var local3 = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
							ProtoBuf.ProtoReader.NoteObject(local3, b);
							a = local3;
						}
						a.CannotBePurchased = b.ReadBoolean();
						break;
					}
					case 54:
					{
						if (a == null)
						{
							var local4 = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
							ProtoBuf.ProtoReader.NoteObject(local4, b);
							a = local4;
						}
						a.ZoneTypeId = b.ReadInt32();
						break;
					}
					default:
					{
						if (a == null)
						{
							var local5 = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
							ProtoBuf.ProtoReader.NoteObject(local5, b);
							a = local5;
						}
						b.SkipField();
						break;
					}
				}
			}
			
			if (a == null)
			{
				var local6 = new BeltaZo.Domain.Entities.Slotscraft.CurrencyType();
				ProtoBuf.ProtoReader.NoteObject(local6, b);
				a = local6;
			}
			
			return a;
		}
		
		/// <summary>
		/// Write implementation, Type: CombatantType
		/// </summary>
		private static void Write(BeltaZo.Domain.Entities.Slotscraft.CombatantType a, ProtoBuf.ProtoWriter b)
		{
			// HeroType is tested first. Its own fields go into a nested sub-item under field 20.
			// StartSubItem returns a token, and EndSubItem uses it to close the nested block and
			// set its length. The base fields are written afterwards at the outer level.
			var local = (a as BeltaZo.Domain.Entities.Slotscraft.HeroType);
			if (local != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, b);
				var local1 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
				Write(local, b);
				ProtoBuf.ProtoWriter.EndSubItem(local1, b);
			}
			else
			{
				// MonsterType data goes under field 21 through the MonsterType overload of Write,
				// following the same start, write and end pattern as the hero branch.
				var local2 = (a as BeltaZo.Domain.Entities.Slotscraft.MonsterType);
				if (local2 != null)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, b);
					var local3 = ProtoBuf.ProtoWriter.StartSubItem(null, b);
					Write(local2, b);
					ProtoBuf.ProtoWriter.EndSubItem(local3, b);
				}
				else
				{
					// With neither subtype matched, only an exact CombatantType is allowed. Any
					// other subclass throws rather than being written without its own data.
					if ((((object)(a)).GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType)))
					{
						ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType), ((object)(a)).GetType());
					}
					
				}
			}
			// The base fields 50–62 are written for every path, hero, monster or plain. They
			// follow the subtype block, so a reader meets tag 20 or 21 before any base field.
			var local4 = a.MaxHealth;
			// MaxHealth is a long and is compared with a long zero, so a value of 0 is skipped
			// just like the int fields.
			if (local4 != ((long)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(local4, b);
			}
			var local5 = a.MaxMana;
			if (local5 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local5, b);
			}
			var local6 = a.ManaRegen;
			if (local6 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local6, b);
			}
			var local7 = a.StartMana;
			if (local7 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local7, b);
			}
			var local8 = a.BattleCurrencyId;
			if (local8 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local8, b);
			}
			var local9 = a.BattleCurrencyCost;
			if (local9 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(55, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local9, b);
			}
			
			var local10 = a.BundleName;
			if (local10 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(56, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(local10, b);
			}
			var local11 = a.Level;
			if (local11 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(57, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local11, b);
			}
			var local12 = a.NeedsUnlock;
			// NeedsUnlock is written only when true, the same as the other boolean fields in these
			// methods.
			if ((local12 == true))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(58, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean((bool)(local12), b);
			}
			var local13 = a.Rarity;
			if (local13 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(59, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local13, b);
			}
			
			var local14 = a.SpellName;
			if (local14 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(60, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(local14, b);
			}
			
			var local15 = a.SpellIcon;
			if (local15 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(61, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(local15, b);
			}
			
			var local16 = a.SpellDescription;
			if (local16 != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(62, ProtoBuf.WireType.String, b);
				ProtoBuf.ProtoWriter.WriteString(local16, b);
			}
		}
		
		/// <summary>
		/// Read
		/// </summary>
		private static BeltaZo.Domain.Entities.Slotscraft.CombatantType Read(BeltaZo.Domain.Entities.Slotscraft.CombatantType a, ProtoBuf.ProtoReader b)
		{
			// The loop runs over the outer CombatantType message. The subtype fields are read
			// inside their own sub-item, so they never reach this switch directly.
			while (b.ReadFieldHeader() > 0)
			{
				switch (b.FieldNumber)
				{
					case 20:
					{
						// If an instance exists but is not a HeroType, for example one the caller
						// supplied, a new HeroType is created. Merge carries the data already held
						// by the old object into the new one, so values read before field 20 are
						// not lost.
						if (((a != null) 
									&& ((a as BeltaZo.Domain.Entities.Slotscraft.HeroType) == null)))
						{
							var local = new BeltaZo.Domain.Entities.Slotscraft.HeroType();
							ProtoBuf.ProtoReader.NoteObject(local, b);
							a = ((BeltaZo.Domain.Entities.Slotscraft.CombatantType)(ProtoBuf.ProtoReader.Merge(b, a, local)));
						}
						
						// When a is still null, the cast gives null. The HeroType Read then
						// creates the object, and from here on a is non-null for the base fields
						// that follow.
						BeltaZo.Domain.Entities.Slotscraft.HeroType local1 = ((BeltaZo.Domain.Entities.Slotscraft.HeroType)(a));
						// StartSubItem reads the length prefix and limits the nested Read to those
						// bytes, so the inner ReadFieldHeader returns 0 at the end of the
						// sub-item. EndSubItem must come after the nested Read to restore the
						// outer limit.
						var local2 = ProtoBuf.ProtoReader.StartSubItem(b);
						BeltaZo.Domain.Entities.Slotscraft.HeroType local3 = Read(local1, b);
						ProtoBuf.ProtoReader.EndSubItem(local2, b);
						a = local3;
						break;
					}
					case 21:
					{
						// The monster case follows the same rules as the hero case. An existing
						// instance of another type is merged into a new MonsterType before the
						// nested read.
						if (((a != null) 
									&& ((a as BeltaZo.Domain.Entities.Slotscraft.MonsterType) == null)))
						{
							var local8 = new BeltaZo.Domain.Entities.Slotscraft.MonsterType();
							ProtoBuf.ProtoReader.NoteObject(local8, b);
							a = ((BeltaZo.Domain.Entities.Slotscraft.CombatantType)(ProtoBuf.ProtoReader.Merge(b, a, local8)));
						}
						
						// A null a passes through the cast as null, and the object then comes from
						// the MonsterType overload of Read.
						BeltaZo.Domain.Entities.Slotscraft.MonsterType local9 = ((BeltaZo.Domain.Entities.Slotscraft.MonsterType)(a));
						var local10 = ProtoBuf.ProtoReader.StartSubItem(b);
						BeltaZo.Domain.Entities.Slotscraft.MonsterType local11 = Read(local9, b);
						ProtoBuf.ProtoReader.EndSubItem(local10, b);
						a = local11;
						break;
					}
					case 50:
					{
						// A base field needs an existing instance, because no concrete type has
						// been chosen yet. If no tag 20 or 21 came first and the caller passed
						// null, ThrowCannotCreateInstance ends the read. Data produced by the
						// Write above always puts the subtype tag first, so this case does not
						// arise for it.
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						// MaxHealth is read as Int64, which matches WriteInt64 on the writing
						// side.
						a.MaxHealth = b.ReadInt64();
						break;
					}
					case 51:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.MaxMana = b.ReadInt32();
						break;
					}
					case 52:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.ManaRegen = b.ReadInt32();
						break;
					}
					case 53:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.StartMana = b.ReadInt32();
						break;
					}
					case 54:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.BattleCurrencyId = b.ReadInt32();
						break;
					}
					case 55:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.BattleCurrencyCost = b.ReadInt32();
						break;
					}
					case 56:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						// As with the other strings, a null read leaves BundleName unchanged.
						var local4 = b.ReadString();
						if (local4 != null)
						{
							a.BundleName = local4;
						}
						break;
					}
					case 57:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.Level = b.ReadInt32();
						break;
					}
					case 58:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.NeedsUnlock = b.ReadBoolean();
						break;
					}
					case 59:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						a.Rarity = b.ReadInt32();
						break;
					}
					case 60:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						var local5 = b.ReadString();
						if (local5 != null)
						{
							a.SpellName = local5;
						}
						break;
					}
					case 61:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						var local6 = b.ReadString();
						if (local6 != null)
						{
							a.SpellIcon = local6;
						}
						break;
					}
					case 62:
					{
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						var local7 = b.ReadString();
						if (local7 != null)
						{
							a.SpellDescription = local7;
						}
						break;
					}
					default:
					{
						// An unknown field is subject to the same rule as a base field. A null
						// instance throws before the skip, rather than after it.
						if ((a == null))
						{
							ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
							a = null;
						}
						
						b.SkipField();
						break;
					}
				}
			}
			
			// An empty message with no instance supplied cannot produce a result, because a plain
			// CombatantType is never created here. It throws instead of returning null.
			if ((a == null))
			{
				ProtoBuf.Meta.TypeModel.ThrowCannotCreateInstance(typeof(BeltaZo.Domain.Entities.Slotscraft.CombatantType));
				a = null;
			}
			
			return a;
		}
		
		/// <summary>
		/// Write implementation, Type: HeroType
		/// </summary>
		private static void Write(BeltaZo.Domain.Entities.Slotscraft.HeroType a, ProtoBuf.ProtoWriter b)
		{
			// Only the exact HeroType passes. The subtype sub-item has no deeper level in which a
			// further subclass's fields could go.
			if ((((object)(a)).GetType() != typeof(BeltaZo.Domain.Entities.Slotscraft.HeroType)))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Slotscraft.HeroType), ((object)(a)).GetType());
			}
			// HeroType writes only its own fields 100–102. The base fields are written by the
			// CombatantType Write that calls this inside the field-20 sub-item.
			var local = a.BuildingTypeId;
			if (local != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local, b);
			}
			var local1 = a.UpgradeCurrencyId;
			if (local1 != ((int)0))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(local1, b);
			}
			var local2 = a.Role;
			// A Role of 0 is left out, like other defaults. Roles 1–4 are written as their numeric
			// value, and any value outside 0–4 throws through ThrowEnumException, so an undefined
			// role is never sent.
			if (local2 != ((BeltaZo.Domain.Entities.Enums.HeroRole)(0)))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(102, ProtoBuf.WireType.Variant, b);
				switch (local2)
				{
					case ((BeltaZo.Domain.Entities.Enums.HeroRole)(0)):
					{
						ProtoBuf.ProtoWriter.WriteInt32(0, b);
						break;
					}
					case ((BeltaZo.Domain.Entities.Enums.HeroRole)(1)):
					{
						ProtoBuf.ProtoWriter.WriteInt32(1, b);
						break;
					}
					case ((BeltaZo.Domain.Entities.Enums.HeroRole)(2)):
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, b);
						break;
					}
					case ((BeltaZo.Domain.Entities.Enums.HeroRole)(3)):
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, b);
						break;
					}
					case ((BeltaZo.Domain.Entities.Enums.HeroRole)(4)):
					{
						ProtoBuf.ProtoWriter.WriteInt32(4, b);
						break;
					}
					default:
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(b, local2);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Read
		/// </summary>
		private static BeltaZo.Domain.Entities.Slotscraft.HeroType Read(BeltaZo.Domain.Entities.Slotscraft.HeroType a, ProtoBuf.ProtoReader b)
		{
			// This loop reads the contents of the field-20 sub-item. Its ReadFieldHeader returns 0
			// at the sub-item boundary, and control goes back to the CombatantType loop for the
			// base fields.
			while (b.ReadFieldHeader() > 0)
			{
				switch (b.FieldNumber)
				{
					case 100:
					{
						if (a == null)
						{
							var local = new BeltaZo.Domain.Entities.Slotscraft.HeroType();
							ProtoBuf.ProtoReader.NoteObject(local, b);
							a = local;
						}
						a.BuildingTypeId = b.ReadInt32();
						break;
					}
					case 101:
					{
						if (a == null)
						{
							var local1 = new BeltaZo.Domain.Entities.Slotscraft.HeroType();
							ProtoBuf.ProtoReader.NoteObject(local1, b);
							a = local1;
						}
						a.UpgradeCurrencyId = b.ReadInt32();
						break;
					}
					case 102:
					{
						if (a == null)
						{
							var local2 = new BeltaZo.Domain.Entities.Slotscraft.HeroType();
							ProtoBuf.ProtoReader.NoteObject(local2, b);
							a = local2;
						}
						// The read side accepts the same range of 0–4 as the writer. A wire value
						// of 7, for example, reaches the default case and throws instead of
						// storing an undefined HeroRole.
						var local3 = b.ReadInt32();
						switch (local3)
						{
							case ((int)0):
							{
								a.Role = ((BeltaZo.Domain.Entities.Enums.HeroRole)(0));
								break;
							}
							case ((int)1):
							{
								a.Role = ((BeltaZo.Domain.Entities.Enums.HeroRole)(1));
								break;
							}
							case ((int)2):
							{
								a.Role = ((BeltaZo.Domain.Entities.Enums.HeroRole)(2));
								break;
							}
							case ((int)3):
							{
								a.Role = ((BeltaZo.Domain.Entities.Enums.HeroRole)(3));
								break;
							}
							case ((int)4):
							{
								a.Role = ((BeltaZo.Domain.Entities.Enums.HeroRole)(4));
								break;
							}
							default:
							{
								b.ThrowEnumException(typeof(BeltaZo.Domain.Entities.Enums.HeroRole), local3);
								break;
							}
						}
						break;
					}
					default:
					{
						if (a == null)
						{
							var local4 = new BeltaZo.Domain.Entities.Slotscraft.HeroType();
							ProtoBuf.ProtoReader.NoteObject(local4, b);
							a = local4;
						}
						b.SkipField();
						break;
					}
				}
			}
			
			// An empty sub-item still produces a HeroType. The CombatantType Read depends on this
			// to obtain a non-null instance when it started from null.
			if (a == null)
			{
				var local5 = new BeltaZo.Domain.Entities.Slotscraft.HeroType();
				ProtoBuf.ProtoReader.NoteObject(local5, b);
				a = local5;
			}
			
			return a;
		}
	}
