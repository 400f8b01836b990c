/*
 * Converts three monetization entity types to and from the protobuf wire format, field by field,
 * using protobuf-net's ProtoReader and ProtoWriter. Each Read overload loops over field headers
 * until the current message or sub-message ends, and dispatches on the field number. It creates
 * the target object the first time any field arrives, or at the end if none did, so it never
 * returns null. Each Write overload emits only non-default scalars and non-null strings and lists;
 * the two DateTime fields are the exception and are always written. Nested items go inside
 * length-prefixed sub-messages, and the writer's StartSubItem and EndSubItem calls must stay
 * paired around each one.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class ProtoSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a MonetizationCharm from the reader, or creates one if obj is null. Field 1 goes
        /// to CharmId, field 2 to Weight (a 32-bit float), and fields 3 and 4 to the two animation
        /// strings. Any other field number is skipped, so data carrying extra fields still reads.
        /// The caller must already have positioned the reader at the start of this message, either
        /// at the top level or inside a sub-item.
        /// </summary>
        private static global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm Read(global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 once the end of the current message or sub-item is
            // reached, which ends the loop. Fields may arrive in any order, and a field that
            // repeats overwrites the earlier value.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The object is created lazily on the first field seen. NoteObject
                            // registers the new instance with the reader right after construction
                            // and before any of its fields are set.
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            // The value is read in the encoding the writer used for this field; a
                            // field-1 value that fits in 32 bits round-trips unchanged, for
                            // example 7 reads back as 7.
                            newVal = source.ReadInt32();
                            obj.CharmId = newVal;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            float newVal;
                            // ReadSingle reads the four-byte float value written for field 2.
                            newVal = source.ReadSingle();
                            obj.Weight = newVal;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            // A null string is never assigned, so an Animation value the object
                            // already has is kept instead of being cleared.
                            if (newVal != null)
                                obj.Animation = newVal;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            // Same rule as field 3: only a non-null string replaces
                            // LargeAnimation.
                            if (newVal != null)
                                obj.LargeAnimation = newVal;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            // Unknown field numbers are skipped using their wire type, and the
                            // object is still created, so an input made only of unknown fields
                            // yields a default instance.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Reached when the message had no fields at all, for example a zero-length sub-item. A
            // fresh default instance is returned so callers never get null back.
            if (obj == null)
            {
                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationCharm();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }

        /// <summary>
        /// Writes the two lists of a MonetizationData as repeated nested messages: every StoreItems
        /// element under field 4 and every PackItems element under field 5. Each element is handed
        /// to the Write overload for its own type inside a length-prefixed sub-item. No fields 1 to
        /// 3 are written here, and the reader also has no cases for them.
        /// </summary>
        private static void Write(global::BeltaZo.Domain.Entities.Monetization.MonetizationData obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact MonetizationData type is accepted. A subclass instance throws,
            // because the fields a subclass adds would otherwise be dropped without any error.
            if (obj.GetType() != typeof(global::BeltaZo.Domain.Entities.Monetization.MonetizationData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Monetization.MonetizationData), obj.GetType());
            // A null list and an empty list both produce no bytes, so after a round trip both
            // cases look the same to the reader.
            if (obj.StoreItems != null)
                foreach (var val in obj.StoreItems)
                {
                    // WireType.String marks a length-delimited payload, which is how protobuf
                    // carries a nested message.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once the nested Write has finished. Dropping either call leaves the length
                    // wrong and corrupts every field that follows.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            // PackItems follows the same pattern as StoreItems but under field number 5.
            if (obj.PackItems != null)
                foreach (var val in obj.PackItems)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
        }
        /// <summary>
        /// Builds or updates a MonetizationData from the reader. Consecutive field-4 entries are
        /// read into StoreItems and consecutive field-5 entries into PackItems, each through the
        /// Read overload for its element type. Items are appended to any list the object already
        /// has rather than replacing it. Other field numbers are skipped.
        /// </summary>
        private static global::BeltaZo.Domain.Entities.Monetization.MonetizationData Read(global::BeltaZo.Domain.Entities.Monetization.MonetizationData obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 4:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationData();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            // tmp keeps the existing list so that incoming items are appended to
                            // it. oldVal remembers that original reference so the code can tell
                            // later whether a new list had to be created.
                            var tmp = obj.StoreItems;
                            var oldVal = tmp;
                            if (tmp == null)
                            {
                                tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Monetization.MonetizationItem>();
                            }
                            // The field number is saved so the loop below can keep consuming
                            // entries for as long as the next header repeats this same field.
                            int fieldNumber = source.FieldNumber;
                            // Each pass reads one nested item. TryReadFieldHeader consumes the
                            // next header only if it has the same field number, so a run of
                            // adjacent entries is gathered here. A later, non-adjacent field-4
                            // entry comes back through this case and appends to the same list.
                            do
                            {
                                {
                                    global::BeltaZo.Domain.Entities.Monetization.MonetizationItem newVal;
                                    // Each element is a length-prefixed sub-message. Passing null
                                    // makes the element reader create a new MonetizationItem for
                                    // every entry.
                                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    newVal = Read((global::BeltaZo.Domain.Entities.Monetization.MonetizationItem)null, source);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                    tmp.Add(newVal);
                                }
                            } while (source.TryReadFieldHeader(fieldNumber));
                            // The property is assigned only when a new list was created. For
                            // example, if StoreItems already held 2 items and 3 arrive, the same
                            // list ends up holding 5 and is not reassigned. If StoreItems was
                            // null, the new 3-item list is assigned.
                            oldVal = (object)oldVal == (object)tmp ? null : tmp;
                            if (oldVal != null)
                                obj.StoreItems = oldVal;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationData();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            // Same append-or-create handling as StoreItems, applied to PackItems
                            // under field 5.
                            var tmp = obj.PackItems;
                            var oldVal = tmp;
                            if (tmp == null)
                            {
                                tmp = new global::System.Collections.Generic.List<global::BeltaZo.Domain.Entities.Monetization.MonetizationPack>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                {
                                    global::BeltaZo.Domain.Entities.Monetization.MonetizationPack newVal;
                                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                    // Elements are read through the MonetizationPack overload,
                                    // again passing null so that each entry gets its own new
                                    // instance.
                                    newVal = Read((global::BeltaZo.Domain.Entities.Monetization.MonetizationPack)null, source);
                                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                    tmp.Add(newVal);
                                }
                            } while (source.TryReadFieldHeader(fieldNumber));
                            // As for StoreItems, a list that was extended in place is not
                            // reassigned; only a newly created list is stored.
                            oldVal = (object)oldVal == (object)tmp ? null : tmp;
                            if (oldVal != null)
                                obj.PackItems = oldVal;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationData();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            // Unrecognized fields, including any field numbers 1 to 3, are skipped
                            // without touching either list.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // An empty MonetizationData message produces an instance whose list properties are
            // left as its constructor set them.
            if (obj == null)
            {
                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationData();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }

        /// <summary>
        /// Writes every MonetizationItem property under its own field number, from 1 to 25. Zero
        /// ints, zero floats, false bools and null strings are left out, which the reader treats
        /// the same as an absent field. SaleStart and SaleEnd are always written, even when they
        /// hold default values.
        /// </summary>
        private static void Write(global::BeltaZo.Domain.Entities.Monetization.MonetizationItem obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Exact-type check as in the MonetizationData writer: a subclass instance is rejected
            // so that none of its data is silently lost.
            if (obj.GetType() != typeof(global::BeltaZo.Domain.Entities.Monetization.MonetizationItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::BeltaZo.Domain.Entities.Monetization.MonetizationItem), obj.GetType());
            {
                int val = obj.Id;
                // Id 0 is not written. When the field is absent the reader leaves Id at its
                // constructed value, so this round-trips correctly only if that value is 0.
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    // WriteInt32 uses varint encoding, so small positive ids are short (for
                    // example, 5 takes one byte). A negative value is sign-extended and always
                    // takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            // Packs are written unpacked, with one field-2 header and one varint for each element.
            // For example, the list [3, 7] becomes two separate field-2 entries. The reader below
            // also accepts the packed form.
            if (obj.Packs != null)
                foreach (var val in obj.Packs)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            // Null strings are left out. An empty string is still written, as a zero-length field,
            // so null and empty stay distinct after a round trip.
            if (obj.ProductId != null)
            {
                string val = obj.ProductId;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.Description != null)
            {
                string val = obj.Description;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.Name != null)
            {
                string val = obj.Name;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.ImageUrl != null)
            {
                string val = obj.ImageUrl;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.DataUrl != null)
            {
                string val = obj.DataUrl;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.IconUrl != null)
            {
                string val = obj.IconUrl;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.LogoUrl != null)
            {
                string val = obj.LogoUrl;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            if (obj.OpenGraphImageUrl != null)
            {
                string val = obj.OpenGraphImageUrl;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                // No default check here, so SaleStart is written even when it holds
                // DateTime.MinValue.
                global::System.DateTime val = obj.SaleStart;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                    // BclHelpers writes the DateTime as a small nested message, which is why the
                    // header uses WireType.String. ReadDateTime in the reader must stay paired
                    // with it.
                    global::ProtoBuf.BclHelpers.WriteDateTime(val, dest);
                }
            }
            {
                global::System.DateTime val = obj.SaleEnd;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.BclHelpers.WriteDateTime(val, dest);
                }
            }
            {
                float val = obj.Price;
                // default(float) is 0, and -0.0f also compares equal to it, so both are left out.
                // NaN is never equal to 0, so a NaN price is still written.
                if (val != default(float))
                {
                    // Fixed32 stores the float as exactly four bytes, whatever its value.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
                }
            }
            {
                float val = obj.SalePrice;
                if (val != default(float))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
                }
            }
            {
                int val = obj.NumberInStore;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            if (obj.BannerText != null)
            {
                string val = obj.BannerText;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                int val = obj.VipLevelBonus;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                bool val = obj.BestValue;
                // Only true is written. A false BestValue produces no bytes and reads back as
                // false only if the constructor leaves the property false.
                if (val)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
                }
            }
            {
                bool val = obj.MostPopular;
                if (val)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
                }
            }
            {
                // Zero-skip rule as for the other ints; NumberToPurchase 0 leaves no trace in the
                // output.
                int val = obj.NumberToPurchase;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                int val = obj.SpecialRewardPackId;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            {
                // SpecialRewardPackChance follows the same float rule as Price: any value equal to
                // 0 is omitted, and every other value takes four bytes under field 22.
                float val = obj.SpecialRewardPackChance;
                if (val != default(float))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Fixed32, dest);
                    global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
                }
            }
            {
                // ShowInStore is written only when true, so a constructor that defaults it to true
                // cannot be overridden to false by the data.
                bool val = obj.ShowInStore;
                if (val)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
                }
            }
            // InternalName follows the same null-skip rule as the other strings.
            if (obj.InternalName != null)
            {
                string val = obj.InternalName;
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                // StoreIndex is the last field written; a value of 0 leaves no entry for it.
                int val = obj.StoreIndex;
                if (val != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
        }
        /// <summary>
        /// Fills a MonetizationItem from the reader, one switch case per field number from 1 to 25,
        /// each matching the encoding used by the writer above. Scalars overwrite the current
        /// value, strings overwrite it only when non-null, and Packs appends to an existing list.
        /// Unknown fields are skipped.
        /// </summary>
        private static global::BeltaZo.Domain.Entities.Monetization.MonetizationItem Read(global::BeltaZo.Domain.Entities.Monetization.MonetizationItem obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            newVal = source.ReadInt32();
                            obj.Id = newVal;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            // Packs uses the same append-or-create pattern as the lists in
                            // MonetizationData, so repeated field-2 entries extend one list.
                            var tmp = obj.Packs;
                            var oldVal = tmp;
                            if (tmp == null)
                            {
                                tmp = new global::System.Collections.Generic.List<int>();
                            }
                            // The wire type tells the two encodings apart. A varint header means
                            // one value per entry (the writer's form), while a length-delimited
                            // header means a packed block of varints.
                            if (source.WireType != global::ProtoBuf.WireType.String)
                            {
                                int fieldNumber = source.FieldNumber;
                                do
                                {
                                    // Unpacked path: reads one value, then keeps going while the
                                    // next header is also field 2. For example, two adjacent
                                    // entries holding 3 and 7 add [3, 7].
                                    tmp.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // Packed path: the whole block is entered as a sub-item, and
                                // varints are read until its length runs out.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // HasSubValue returns false once the bytes of the packed block are
                                // used up, so an empty block adds nothing but the list is still
                                // created.
                                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                {
                                    tmp.Add(source.ReadInt32());
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            }
                            // Assigns Packs only when a new list was created, the same rule as for
                            // StoreItems.
                            oldVal = (object)oldVal == (object)tmp ? null : tmp;
                            if (oldVal != null)
                                obj.Packs = oldVal;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            // Only a non-null value replaces ProductId; the same rule applies to
                            // every string case below.
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.ProductId = newVal;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.Description = newVal;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.Name = newVal;
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.ImageUrl = newVal;
                            continue;
                        }
                    case 7:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.DataUrl = newVal;
                            continue;
                        }
                    case 8:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.IconUrl = newVal;
                            continue;
                        }
                    case 9:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.LogoUrl = newVal;
                            continue;
                        }
                    case 10:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.OpenGraphImageUrl = newVal;
                            continue;
                        }
                    case 11:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            global::System.DateTime newVal;
                            // ReadDateTime decodes the nested message that WriteDateTime produced,
                            // and a repeated field-11 entry replaces the earlier value.
                            newVal = global::ProtoBuf.BclHelpers.ReadDateTime(source);
                            obj.SaleStart = newVal;
                            continue;
                        }
                    case 12:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            global::System.DateTime newVal;
                            newVal = global::ProtoBuf.BclHelpers.ReadDateTime(source);
                            obj.SaleEnd = newVal;
                            continue;
                        }
                    case 13:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            float newVal;
                            // Price is read as a four-byte float, the same size the writer emits
                            // for field 13.
                            newVal = source.ReadSingle();
                            obj.Price = newVal;
                            continue;
                        }
                    case 14:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            float newVal;
                            newVal = source.ReadSingle();
                            obj.SalePrice = newVal;
                            continue;
                        }
                    case 15:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            newVal = source.ReadInt32();
                            // NumberInStore is read as a varint. An absent field leaves the
                            // constructed value, which the writer relies on being 0.
                            obj.NumberInStore = newVal;
                            continue;
                        }
                    case 16:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.BannerText = newVal;
                            continue;
                        }
                    case 17:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            newVal = source.ReadInt32();
                            obj.VipLevelBonus = newVal;
                            continue;
                        }
                    case 18:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            bool newVal;
                            // ReadBoolean reads a varint in which any non-zero value means true;
                            // the writer only ever emits true.
                            newVal = source.ReadBoolean();
                            obj.BestValue = newVal;
                            continue;
                        }
                    case 19:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            bool newVal;
                            newVal = source.ReadBoolean();
                            obj.MostPopular = newVal;
                            continue;
                        }
                    case 20:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            newVal = source.ReadInt32();
                            obj.NumberToPurchase = newVal;
                            continue;
                        }
                    case 21:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            newVal = source.ReadInt32();
                            obj.SpecialRewardPackId = newVal;
                            continue;
                        }
                    case 22:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            float newVal;
                            newVal = source.ReadSingle();
                            obj.SpecialRewardPackChance = newVal;
                            continue;
                        }
                    case 23:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            bool newVal;
                            newVal = source.ReadBoolean();
                            // A present field-23 entry sets ShowInStore; an absent one leaves
                            // whatever the constructor set.
                            obj.ShowInStore = newVal;
                            continue;
                        }
                    case 24:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            string newVal;
                            newVal = source.ReadString();
                            if (newVal != null)
                                obj.InternalName = newVal;
                            continue;
                        }
                    case 25:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            int newVal;
                            newVal = source.ReadInt32();
                            // Last known field; field numbers above 25 fall through to the default
                            // case.
                            obj.StoreIndex = newVal;
                            continue;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                            }
                            // Skipping unknown fields keeps data that has more fields than this
                            // reader still readable.
                            source.SkipField();
                            continue;
                        }
                }
            }
            // A MonetizationItem message with no fields yields a default instance and never null.
            if (obj == null)
            {
                obj = new global::BeltaZo.Domain.Entities.Monetization.MonetizationItem();
                global::ProtoBuf.ProtoReader.NoteObject(obj, source);
            }
            return obj;
        }

    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
