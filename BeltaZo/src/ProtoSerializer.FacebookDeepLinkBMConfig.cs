/*
 * Converts several domain types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as overloads of Write and Read on a partial TypeModel subclass.
 * Each object Write first checks the exact runtime type, then emits only fields that hold
 * non-default values. Nested objects are framed by StartSubItem and EndSubItem and handed to the
 * matching overload, so FacebookFriend reaches FacebookPicture through FacebookPictureData. Each
 * object Read loops over field headers until none is left, creates its target on first need,
 * registers it with NoteObject, applies known field numbers and skips the rest. Enums travel as
 * varint integers, and some are range-checked on both sides.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.Facebook;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.BundleManager;
using BeltaZo.Domain.Entities.DeepLinks;



	public sealed partial class ProtoSerializer : TypeModel
    {

        /// <summary>
        /// Field map: 1 TypeWeight, 2 FTUELoadType, 3 SlotsWeight, 4 SlotDatabaseId, 5
        /// ScratchWeight, 6 ScratchCardType, 7 FeaturedWeight. A non-null obj is filled in place,
        /// and a null obj makes a new instance. Fields absent from the stream keep whatever value
        /// the object already had.
        /// </summary>
        private static BeltaZo.Domain.Entities.FTUE.FTUELoadFlow Read(BeltaZo.Domain.Entities.FTUE.FTUELoadFlow obj, ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. A field number may appear more than once, and for these scalar fields the
			// last value read wins.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											// An unknown field number is skipped, not rejected.
											// The object is still created first, so a message made
											// only of unrecognised fields returns an instance,
											// just like the fallback after the loop.
											if (obj == null)
											{
												// NoteObject registers the new instance with the
												// reader as soon as it exists, before any field is
												// set on it.
												ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
											}
											source.SkipField();
										}
										else
										{
											if (obj == null)
											{
												ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
											}
											double num2 = source.ReadDouble();
											obj.FeaturedWeight = num2;
										}
									}
									else
									{
										if (obj == null)
										{
											ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
										}
										// The integer is cast straight to CardTypes with no range
										// check, unlike the checked enums further down, so any
										// number is kept as read.
										CardTypes scratchCardType = (CardTypes)source.ReadInt32();
										obj.ScratchCardType = scratchCardType;
									}
								}
								else
								{
									if (obj == null)
									{
										ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
									}
									double num2 = source.ReadDouble();
									obj.ScratchWeight = num2;
								}
							}
							else
							{
								if (obj == null)
								{
									ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
								}
								int num2 = source.ReadInt32();
								obj.SlotDatabaseId = num2;
							}
						}
						else
						{
							if (obj == null)
							{
								ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
							}
							double num2 = source.ReadDouble();
							obj.SlotsWeight = num2;
						}
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
						}
						string fTUELoadType = source.ReadString();
						// A null result leaves the existing FTUELoadType untouched instead of
						// clearing it.
						if (fTUELoadType != null) {
							obj.FTUELoadType = fTUELoadType;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
					}
					double num2 = source.ReadDouble();
					obj.TypeWeight = num2;
				}
			}
			// With an empty message the loop never runs, so the result is a fresh default
			// FTUELoadFlow, or the passed-in object unchanged.
			if (obj == null)
			{
				ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.FTUE.FTUELoadFlow()), source);
			}
			return obj;
		}

		/// <summary>
		/// Field map: 1 name, 2 id, 3 inviteable, 4 picture. A null name, id or picture and a false
		/// inviteable are left out, so the reader keeps its existing or default values for them.
		/// </summary>
		private static void Write(FacebookFriend obj, ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted. A derived instance throws through
			// ThrowUnexpectedSubtype instead of being written as the base type.
			if (obj.GetType() != typeof(FacebookFriend))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(FacebookFriend), obj.GetType());
			}
			string name = obj.name;
			if (name != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(name, dest);
			}
			string id = obj.id;
			if (id != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(id, dest);
			}
			bool inviteable = obj.inviteable;
			if (inviteable)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(inviteable, dest);
			}
			FacebookPictureData picture = obj.picture;
			if (picture != null)
			{
				// The picture goes out as a length-delimited nested message. StartSubItem and
				// EndSubItem pair up around the nested Write so that the framing covers exactly
				// its bytes.
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem((object)picture, dest);
				Write(picture, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}

		/// <summary>
		/// Mirrors the FacebookFriend writer's field map. Unknown fields are skipped, and a null
		/// obj is replaced by a new instance.
		/// </summary>
		private static FacebookFriend Read(FacebookFriend obj, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (obj == null)
								{
									ProtoReader.NoteObject((object)(obj = new FacebookFriend()), source);
								}
								source.SkipField();
							}
							else
							{
								if (obj == null)
								{
									ProtoReader.NoteObject((object)(obj = new FacebookFriend()), source);
								}
								// The current picture is passed to the nested Read, so a repeated
								// field 4 merges into the same FacebookPictureData instead of
								// replacing it. A null result never clears obj.picture.
								FacebookPictureData data = obj.picture;
								SubItemToken token = ProtoReader.StartSubItem(source);
								data = (Read(data, source));
								ProtoReader.EndSubItem(token, source);
								FacebookPictureData data2 = data;
								if (data2 != null)
								{
									obj.picture = data2;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								ProtoReader.NoteObject((object)(obj = new FacebookFriend()), source);
							}
							// The writer only emits true, so a missing field 3 leaves inviteable
							// as it was.
							bool inviteable = source.ReadBoolean();
							obj.inviteable = inviteable;
						}
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject((object)(obj = new FacebookFriend()), source);
						}
						// As with name, a null string read here does not clear an id already on
						// the object.
						string data3 = source.ReadString();
						if (data3 != null)
						{
							obj.id = data3;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new FacebookFriend()), source);
					}
					string data3 = source.ReadString();
					if (data3 != null)
					{
						obj.name = data3;
					}
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject((object)(obj = new FacebookFriend()), source);
			}
			return obj;
		}

		/// <summary>
		/// Field 1 holds the FacebookPicture as a nested message. A null data writes nothing, which
		/// gives an empty message.
		/// </summary>
		private static void Write(FacebookPictureData obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(FacebookPictureData))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(FacebookPictureData), obj.GetType());
			}
			FacebookPicture data = obj.data;
			if (data != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem((object)data, dest);
				Write(data, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}

		/// <summary>
		/// Reads only field 1 and skips every other field number.
		/// </summary>
		private static FacebookPictureData Read(FacebookPictureData obj, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new FacebookPictureData()), source);
					}
					source.SkipField();
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new FacebookPictureData()), source);
					}
					// The existing data object is handed to the nested Read, so later occurrences
					// of field 1 merge into it. A null result keeps the current value.
					FacebookPicture data = obj.data;
					SubItemToken token = ProtoReader.StartSubItem( source);
					data = (Read(data, source));
					ProtoReader.EndSubItem(token, source);
					FacebookPicture data2 = data;
					if (data2 != null)
					{
						obj.data = data2;
					}
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject((object)(obj = new FacebookPictureData()), source);
			}
			return obj;
		}

		/// <summary>
		/// Field 1 is is_silhouette, written only when true. Field 2 is url, written only when not
		/// null.
		/// </summary>
		private static void Write(FacebookPicture obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(FacebookPicture))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(FacebookPicture), obj.GetType());
			}
			bool is_silhouette = obj.is_silhouette;
			if (is_silhouette)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(is_silhouette, dest);
			}
			string url = obj.url;
			if (url != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(url, dest);
			}
		}

		/// <summary>
		/// A missing field 1 leaves is_silhouette unchanged, which means false on a fresh instance.
		/// </summary>
		private static FacebookPicture Read(FacebookPicture obj, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (obj == null)
						{
							ProtoReader.NoteObject((object)(obj = new FacebookPicture()), source);
						}
						source.SkipField();
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject((object)(obj = new FacebookPicture()), source);
						}
						string url = source.ReadString();
						if (url != null)
						{
							obj.url = url;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new FacebookPicture()), source);
					}
					bool is_silhouette = source.ReadBoolean();
					obj.is_silhouette = is_silhouette;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject((object)(obj = new FacebookPicture()), source);
			}
			return obj;
		}

		/// <summary>
		/// Writes a CardTypes value as a one-field message: a field 1 header, then the raw integer,
		/// with no range check.
		/// </summary>
		private static void Write(CardTypes obj, ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)obj, dest);
		}

		/// <summary>
		/// Reads only the integer value, without reading a field header itself, and ignores obj.
		/// Any int comes back as a CardTypes.
		/// </summary>
		private static CardTypes Read(CardTypes obj, ProtoReader source)
		{
			return (CardTypes)source.ReadInt32();
		}

		private static void Write(FlashSaleScreenType obj, ProtoWriter dest)
		{
			// Written like CardTypes: its own field 1 header, then the integer; only 0 to 9 is
			// accepted, and Read uses the same bounds.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			int number = (int)obj;
			if (number >= 0 && number <= 9)
			{
				ProtoWriter.WriteInt32(number, dest);
				return;
			}
			ProtoWriter.ThrowEnumException(dest, (object)obj);
		}

		private static FlashSaleScreenType Read(FlashSaleScreenType obj, ProtoReader source)
		{
			// Reads the bare integer. For example, 3 returns the member with value 3, while 10 or
			// -1 falls through to the exception.
			int number = source.ReadInt32();
			if (number >= 0 && number <= 9)
			{
				return (FlashSaleScreenType)number;
			}
			// ThrowEnumException reports the out-of-range number. The return after it only gives
			// the method a value on every path, as the compiler requires.
			source.ThrowEnumException(typeof(FlashSaleScreenType), number);
			return default(FlashSaleScreenType);
		}

		private static void Write(SaleButtonColor obj, ProtoWriter dest)
		{
			// Written like CardTypes: its own field 1 header, then the integer; only 0 to 4 is
			// accepted, and Read uses the same bounds.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			int number = (int)obj;
			if (number >= 0 && number <= 4)
			{
				ProtoWriter.WriteInt32(number, dest);
				return;
			}
			ProtoWriter.ThrowEnumException(dest, (object)obj);
		}

		private static SaleButtonColor Read(SaleButtonColor obj, ProtoReader source)
		{
			// Same pattern as FlashSaleScreenType, with the upper bound lowered to 4.
			int number = source.ReadInt32();
			if (number >= 0 && number <= 4)
			{
				return (SaleButtonColor)number;
			}
			source.ThrowEnumException(typeof(SaleButtonColor), number);
			return default(SaleButtonColor);
		}

		private static void Write(RewardType obj, ProtoWriter dest)
		{
			// Written like CardTypes: its own field 1 header, then the raw integer.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)obj, dest);
		}

		/// <summary>
		/// Unchecked cast of any integer, as for CardTypes.
		/// </summary>
		private static RewardType Read(RewardType obj, ProtoReader source)
		{
			return (RewardType)source.ReadInt32();
		}

		private static void Write(LuckType obj, ProtoWriter dest)
		{
			// Written like CardTypes: its own field 1 header, then the integer; only 0 to 8 is
			// accepted, and Read uses the same bounds.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			int number = (int)obj;
			if (number >= 0 && number <= 8)
			{
				ProtoWriter.WriteInt32(number, dest);
				return;
			}
			ProtoWriter.ThrowEnumException(dest, (object)obj);
		}

		private static LuckType Read(LuckType obj, ProtoReader source)
		{
			// Same pattern again, with 8 as the largest accepted value.
			int number = source.ReadInt32();
			if (number >= 0 && number <= 8)
			{
				return (LuckType)number;
			}
			source.ThrowEnumException(typeof(LuckType), number);
			return default(LuckType);
		}

		/// <summary>
		/// Field map: 1 Activity, 2 RewardTicketUniqueId, 3 DeepLinkActivityId, 4 Service. Values
		/// equal to Store, null, 0 and IOS are not written, so after a read those members keep the
		/// object's own values.
		/// </summary>
		private static void Write(DeepLinkData obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkData))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkData), obj.GetType());
			}
			BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity activity = obj.Activity;
			// Store has wire number 0 and is treated as the default, so it is omitted. Any other
			// activity writes a field 1 header followed by its number; for example, Chest writes
			// header 1 and then 3.
			if (activity != BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Store)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				// Enum members map to fixed wire numbers 0 to 4. Reordering the enum must not
				// change these numbers, or data already stored will read back as different
				// activities.
				switch (activity)
				{
					case BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Store:
						ProtoWriter.WriteInt32(0, dest);
						break;
					case BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Vip:
						ProtoWriter.WriteInt32(1, dest);
						break;
					case BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Slots:
						ProtoWriter.WriteInt32(2, dest);
						break;
					case BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Chest:
						ProtoWriter.WriteInt32(3, dest);
						break;
					case BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.GiveReward:
						ProtoWriter.WriteInt32(4, dest);
						break;
					// A value outside the five known activities makes writing throw instead of
					// emitting an unreadable number.
					default:
						ProtoWriter.ThrowEnumException(dest, (object)activity);
						break;
				}
			}
			// A null id is skipped. An empty string is still written as a zero-length field 2.
			string rewardTicketUniqueId = obj.RewardTicketUniqueId;
			if (rewardTicketUniqueId != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(rewardTicketUniqueId, dest);
			}
			int deepLinkActivityId = obj.DeepLinkActivityId;
			// Zero is not written, so an id of 0 and a missing id read back the same.
			if (deepLinkActivityId != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(deepLinkActivityId, dest);
			}
			BeltaZo.Domain.Entities.DeepLinks.DeepLinkService service = obj.Service;
			// IOS, wire number 0, is the default and is left out. Any other service value reaches
			// the default branch and throws, because IOS is the only value mapped here.
			if (service != BeltaZo.Domain.Entities.DeepLinks.DeepLinkService.IOS)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				switch (service)
				{
					case BeltaZo.Domain.Entities.DeepLinks.DeepLinkService.IOS:
						ProtoWriter.WriteInt32(0, dest);
						return;
					default:
						ProtoWriter.ThrowEnumException(dest, (object)service);
						return;
				}
			}
		}

		private static DeepLinkData Read(DeepLinkData obj, ProtoReader source)
		{
			// Activity and service are decoded into these locals, which start at the enum
			// defaults, before being stored on obj.
			BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity activity = default(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity);
			BeltaZo.Domain.Entities.DeepLinks.DeepLinkService service = default(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService);
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (obj == null)
								{
									ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.DeepLinks.DeepLinkData()), source);
								}
								source.SkipField();
							}
							else
							{
								if (obj == null)
								{
									ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.DeepLinks.DeepLinkData()), source);
								}
								// num is reused for the decoded value. The loop condition
								// reassigns it from the next header before testing it again, so
								// the field number is not needed after this point.
								num = source.ReadInt32();
								// Only wire number 0 decodes, to IOS. Any other number goes to
								// ThrowEnumException.
								switch (num)
								{
									case 0:
										{
											service = BeltaZo.Domain.Entities.DeepLinks.DeepLinkService.IOS;
											break;
										}
									default:
										source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkService), num);
										break;
								}
								obj.Service = service;
							}
						}
						else
						{
							if (obj == null)
							{
								ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.DeepLinks.DeepLinkData()), source);
							}
							// Any int, including 0 and negatives, is stored as read.
							num = source.ReadInt32();
							obj.DeepLinkActivityId = num;
						}
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.DeepLinks.DeepLinkData()), source);
						}
						// A null string leaves RewardTicketUniqueId unchanged.
						string data = source.ReadString();
						if (data != null)
						{
							obj.RewardTicketUniqueId = data;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.DeepLinks.DeepLinkData()), source);
					}
					num = source.ReadInt32();
					// Wire numbers 0 to 4 map back to the five activities; any other number
					// throws, so unknown activities are rejected, not cast.
					switch (num)
					{
						case 0:
							{
								activity = (BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Store);
								break;
							}
						case 1:
							{
								activity = (BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Vip);
								break;
							}
						case 2:
							{
								activity = (BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Slots);
								break;
							}
						case 3:
							{
								activity = (BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.Chest);
								break;
							}
						case 4:
							{
								activity = (BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity.GiveReward);
								break;
							}
						default:
							source.ThrowEnumException(typeof(BeltaZo.Domain.Entities.DeepLinks.DeepLinkActivity), num);
							break;
					}
					// The decoded activity is assigned each time field 1 appears, so a repeated
					// field 1 ends with the last value.
					obj.Activity = activity;
				}
			}
			// An empty message yields a new DeepLinkData, or the passed-in one unchanged.
			if (obj == null)
			{
				ProtoReader.NoteObject((object)(obj = new BeltaZo.Domain.Entities.DeepLinks.DeepLinkData()), source);
			}
			return obj;
		}

		/// <summary>
		/// Field map: 1 Id, 2 BundleData items, 3 BuildStates items, 4 BMConfiger, 5
		/// LastBackupDate. Each list is written as a repeated field with one header and one nested
		/// message per element, in list order. Null and empty lists both write nothing, so they
		/// read back the same.
		/// </summary>
		private static void Write(BMConfig obj, ProtoWriter dest)
		{
			if (obj.GetType() != typeof(BMConfig))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(BMConfig), obj.GetType());
			}
			string id = obj.Id;
			if (id != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(id, dest);
			}
			List<BundleData> bundleData = obj.BundleData;
			if (bundleData != null)
			{
				List<BundleData> data = (bundleData);
				List<BundleData>.Enumerator enumerator = data.GetEnumerator();
				while (enumerator.MoveNext())
				{
					BundleData buildState = enumerator.Current;
					// Each element gets its own field 2 header, and Read collects consecutive
					// field 2 entries back into one list. For example, a list of three bundles
					// produces three field 2 sub-messages.
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem((object)buildState, dest);
					Write((buildState), dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			List<BundleBuildState> buildStates = obj.BuildStates;
			if (buildStates != null)
			{
				List<BundleBuildState> data2 = (buildStates);
				List<BundleBuildState>.Enumerator enumerator2 = data2.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					BundleBuildState location = enumerator2.Current;
					// Build states use field 3 the same way, one sub-message per element.
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem((object)location, dest);
					Write((location), dest);
					ProtoWriter.EndSubItem(token2, dest);
				}
			}
			BMConfiger modelSettings = obj.BMConfiger;
			if (modelSettings != null)
			{
				// The nested BMConfiger is framed like the lists' elements and written only when
				// not null.
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token3 = ProtoWriter.StartSubItem((object)modelSettings, dest);
				Write(modelSettings, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
			// LastBackupDate is always written, even at its default value, as the nested message
			// produced by BclHelpers.WriteDateTime. That is why the header uses WireType.String.
			DateTime lastBackupDate = obj.LastBackupDate;
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			BclHelpers.WriteDateTime(lastBackupDate, dest);
		}

		/// <summary>
		/// Reads the BMConfig writer's field map. List fields are appended to lists already on obj,
		/// and unknown fields are skipped.
		/// </summary>
		private static BMConfig Read(BMConfig obj, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (obj == null)
									{
										ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
									}
									source.SkipField();
								}
								else
								{
									if (obj == null)
									{
										ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
									}
									// ReadDateTime decodes the nested message that WriteDateTime
									// produced for field 5, and each occurrence overwrites
									// LastBackupDate.
									DateTime lastBackupDate = BclHelpers.ReadDateTime(source);
									obj.LastBackupDate = lastBackupDate;
								}
							}
							else
							{
								if (obj == null)
								{
									ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
								}
								// The current BMConfiger is passed to the nested Read, so a later
								// field 4 merges into it. A null result leaves obj.BMConfiger as
								// it was.
								BMConfiger modelSettings = obj.BMConfiger;
								SubItemToken token = ProtoReader.StartSubItem(source);
								modelSettings = (Read(modelSettings, source));
								ProtoReader.EndSubItem(token, source);
								BMConfiger bmconfiger = modelSettings;
								if (bmconfiger != null)
								{
									obj.BMConfiger = bmconfiger;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
							}
							// Elements are appended to the object's existing list when there is
							// one; otherwise they go into a new list.
							List<BundleBuildState> buildStates = obj.BuildStates;
							List<BundleBuildState> data = (buildStates);
							if (buildStates == null)
							{
								data = (new List<BundleBuildState>());
							}
							// fieldNumber holds 3, so TryReadFieldHeader keeps consuming elements
							// while the next header is also field 3. It stops at any other field
							// or at the end, and that header is left for the outer loop.
							int fieldNumber = source.FieldNumber;
							do
							{
								SubItemToken stateToken = ProtoReader.StartSubItem(source);
								// Passing null makes each element a fresh object. The result is
								// added even when its nested message is empty.
								BundleBuildState state = Read((BundleBuildState)null, source);
								ProtoReader.EndSubItem(stateToken, source);
								data.Add(state);
							} while (source.TryReadFieldHeader(fieldNumber));

							// When the existing list was used it already holds the new items, so
							// only a newly created list is assigned. For example, if BuildStates
							// is null and two field 3 entries arrive, a new two-item list is
							// assigned, and a later field 3 appends to that same list.
							data = (buildStates == data ? null : (data));
							if (data != null)
							{
								obj.BuildStates = data;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
						}
						// Same append-or-create handling as BuildStates, keyed on field 2 and
						// reading BundleData elements.
						List<BundleData> bundleData = obj.BundleData;
						List<BundleData> data2 = (bundleData);
						if (bundleData == null)
						{
							data2 = (new List<BundleData>());
						}
						int fieldNumber2 = source.FieldNumber;
						do
						{
							SubItemToken bundleToken = ProtoReader.StartSubItem(source);
							BundleData bundle = Read((BundleData)null, source);
							ProtoReader.EndSubItem(bundleToken, source);
							data2.Add(bundle);
						} while (source.TryReadFieldHeader(fieldNumber2));

						// A list that was already on obj is not reassigned; only a new list is
						// stored.
						data2 = (bundleData == data2 ? null : (data2));
						if (data2 != null)
						{
							obj.BundleData = data2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
					}
					// A null string leaves Id unchanged, and a repeated field 1 keeps the last
					// value read.
					string data3 = source.ReadString();
					if (data3 != null)
					{
						obj.Id = data3;
					}
				}
			}
			// An empty message yields a new BMConfig with its default values, or the passed-in
			// object unchanged.
			if (obj == null)
			{
				ProtoReader.NoteObject((object)(obj = new BMConfig()), source);
			}
			return obj;
		}
    }

