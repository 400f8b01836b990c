/*
 * Reads and writes three promo types, PromoItem, PromoMonetization and QuickSaleData, in the
 * protobuf wire format through protobuf-net's ProtoReader and ProtoWriter. Each Read method loops
 * over field headers, switches on the field number and copies the value into the matching
 * property. It creates the object lazily when the first field arrives and skips unknown fields, so
 * a caller can pass null for a fresh instance or pass an existing object to merge into. The Write
 * methods emit a field only when its value differs from null or the type default. Lists are
 * written as repeated length-delimited sub-items, which the Read methods gather back with
 * TryReadFieldHeader. Reading a PromoItem calls the PromoMonetization and RewardEntry readers for
 * its list fields, and writing a PromoMonetization calls the RewardEntry writer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using CalvaDex.Shared.Infrastructure;

public sealed partial class ProtoSerializer : TypeModel {
    /// <summary>
    /// Fills obj from source, or builds a new PromoItem when obj is null, and returns the result,
    /// which is never null. Field numbers 1 to 17 map to properties. A field number outside that
    /// range, or one arriving with a different payload, falls through to SkipField. When a field
    /// repeats, the last scalar value wins, while list fields keep growing.
    /// </summary>
    static BeltaZo.Domain.Entities.Promos.PromoItem Read(BeltaZo.Domain.Entities.Promos.PromoItem obj, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // sub-item's length limit, so the loop stops at the message boundary and never reads into
        // the parent's bytes.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                  // Id int
                  if (obj == null) {
                    // Creation is deferred to the first field so that a non-null obj passed in is
                    // updated in place rather than replaced. NoteObject registers the new instance
                    // with the reader before any nested reads run.
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadInt32();
                  obj.Id = readval;
                } continue;
                case 2: {
                  // Name string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  // A null result leaves Name unchanged, so a merge keeps the value the caller's
                  // object already had.
                  if (readval != null) obj.Name = readval;
                } continue;
                case 3: {
                  // MinLevel int
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadInt32();
                  obj.MinLevel = readval;
                } continue;
                case 4: {
                  // StartTime DateTime
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  // BclHelpers reads DateTime in protobuf-net's own encoding, so the writer must
                  // use the matching BclHelpers write call for the value to round-trip.
                  var readval = BclHelpers.ReadDateTime(source);
                  obj.StartTime = readval;
                } continue;
                case 5: {
                  // EndTime DateTime
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = BclHelpers.ReadDateTime(source);
                  obj.EndTime = readval;
                } continue;
                case 6: {
                  // ReplaceMysteryBoxPercent double
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadDouble();
                  obj.ReplaceMysteryBoxPercent = readval;
                } continue;
                case 7: {
                  // ReplaceMysteryBoxTierIncrease double
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadDouble();
                  obj.ReplaceMysteryBoxTierIncrease = readval;
                } continue;
                case 8: {
                  // MysteryBoxRewards RewardEntry:[]
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  // readval keeps the list reference from before this field was read. tmp is
                  // either that same list or a new one when the property was null.
                  var tmp = obj.MysteryBoxRewards;
                  var readval = tmp;
                  if (tmp == null) tmp = new List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
                  {
                    // oldField is 8 here. The do/while keeps consuming entries only while the next
                    // header is also field 8, which is how repeated elements written back to back
                    // are gathered in one pass.
                    var oldField = source.FieldNumber;
                    do {
                      var tmpinner = tmp;
                      // StartSubItem reads the element's length prefix and limits the nested Read
                      // to those bytes. EndSubItem must follow to restore the outer limit, or the
                      // parent loop would misread the stream.
                      var subtoken = ProtoReader.StartSubItem(source);
                      // Passing null makes the RewardEntry reader create a fresh element for every
                      // entry, so elements never share an instance.
                      var subval = Read((BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
                      ProtoReader.EndSubItem(subtoken, source);
                      tmpinner.Add(subval);
                    } while (source.TryReadFieldHeader(oldField));
                  }
                  // The property is reassigned only when a new list was created. Example:
                  // MysteryBoxRewards already holds 2 entries and the stream carries 3 consecutive
                  // field-8 items. The 3 are appended to the existing list, giving 5, and the
                  // setter is not called. If field 8 appears again later in the stream, this case
                  // runs once more and appends to that same list.
                  readval = (object)readval==(object)tmp ? null : tmp;
                  if (readval != null) obj.MysteryBoxRewards = readval;
                } continue;
                case 9: {
                  // MonetizationItems PromoMonetization:[]
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var tmp = obj.MonetizationItems;
                  var readval = tmp;
                  // Same gather-and-append pattern as field 8, but each sub-item is decoded by the
                  // PromoMonetization reader below.
                  if (tmp == null) tmp = new List<BeltaZo.Domain.Entities.Promos.PromoMonetization>();
                  {
                    var oldField = source.FieldNumber;
                    do {
                      var tmpinner = tmp;
                      var subtoken = ProtoReader.StartSubItem(source);
                      var subval = Read((BeltaZo.Domain.Entities.Promos.PromoMonetization)null, source);
                      ProtoReader.EndSubItem(subtoken, source);
                      tmpinner.Add(subval);
                    } while (source.TryReadFieldHeader(oldField));
                  }
                  // The setter runs only for a newly created list; otherwise the items were
                  // already added to the list the object holds.
                  readval = (object)readval==(object)tmp ? null : tmp;
                  if (readval != null) obj.MonetizationItems = readval;
                } continue;
                case 10: {
                  // UnityPopopArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  // Like every string field here, a null read leaves the previous value in place.
                  if (readval != null) obj.UnityPopopArt = readval;
                } continue;
                case 11: {
                  // UnityLootPopupArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.UnityLootPopupArt = readval;
                } continue;
                case 12: {
                  // UnityPerkPopupArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.UnityPerkPopupArt = readval;
                } continue;
                case 13: {
                  // UnityMysteryBoxArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.UnityMysteryBoxArt = readval;
                } continue;
                case 14: {
                  // FlashPopupArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.FlashPopupArt = readval;
                } continue;
                case 15: {
                  // FlashMysteryBoxArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.FlashMysteryBoxArt = readval;
                } continue;
                case 16: {
                  // FlashLootPopupArt string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.FlashLootPopupArt = readval;
                } continue;
                case 17: {
                  // PopupClickTarget string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.PopupClickTarget = readval;
                } continue;
            }
            // An unrecognized field still forces creation of the object, so the method returns an
            // instance even for a message made only of unknown fields.
            if (obj == null) {
                     ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
            }
            // SkipField discards the payload according to the wire type in the header, keeping the
            // reader aligned on the next field header.
            source.SkipField();
        }
        
        // This covers an empty message: with no fields read, a null obj is still turned into a new
        // default PromoItem.
        if (obj == null) {
          ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoItem(), source);
        }
        return obj;
    }
    /// <summary>
    /// Writes PromoMonetization fields 1 to 5 in ascending order. Null strings, a zero RewardChance
    /// and a null Rewards list are left out entirely.
    /// </summary>
    static void Write(BeltaZo.Domain.Entities.Promos.PromoMonetization obj, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class is handed to
        // ThrowUnexpectedSubtype with the expected and actual types, so subtype-only data is not
        // written.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.Promos.PromoMonetization)) ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Promos.PromoMonetization), obj.GetType());
        {
            // ProductId string
            var tmpvalue = obj.ProductId;
            if (tmpvalue != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmpvalue, dest);
            }
        }
        {
            // RewardChance double
            var tmpvalue = obj.RewardChance;
            // A value of 0.0 is omitted, and the reader then leaves RewardChance at whatever the
            // target object holds. Because -0.0 compares equal to 0.0, a negative zero is omitted
            // too and reads back as the default.
            if (tmpvalue != (default(double))) {
                // Fixed64 is the 8-byte wire type that ReadDouble in case 2 of the
                // PromoMonetization reader expects.
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmpvalue, dest);
            }
        }
        {
            // Rewards RewardEntry:[]
            var tmpvalue = obj.Rewards;
            if (tmpvalue != null) {
                var tmpvalueelem = tmpvalue;
                // The enumerator is disposed through using, even if writing an element throws
                // partway through the list.
                using (var valueenum = tmpvalueelem.GetEnumerator()) {
                    while (valueenum.MoveNext()) {
                        BeltaZo.Domain.Entities.GameplayData.RewardEntry fieldval = valueenum.Current;
                        // Each element gets its own field-3 header rather than one packed block,
                        // which is the layout the TryReadFieldHeader loop in the reader consumes.
                        // An empty list writes nothing, so it reads back as an unchanged, possibly
                        // null, property.
                        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                        // StartSubItem reserves the length prefix for the element; EndSubItem
                        // fills it in once the nested Write has finished.
                        var token = ProtoWriter.StartSubItem(fieldval, dest);
                        Write(fieldval, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }
        {
            // UnityCellImage string
            var tmpvalue = obj.UnityCellImage;
            if (tmpvalue != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(tmpvalue, dest);
            }
        }
        {
            // FlashCellImage string
            var tmpvalue = obj.FlashCellImage;
            if (tmpvalue != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(tmpvalue, dest);
            }
        }
    }
    /// <summary>
    /// Mirrors Write(PromoMonetization). It fills obj, or a new instance when obj is null, from
    /// fields 1 to 5, skips any other field number, and never returns null.
    /// </summary>
    static BeltaZo.Domain.Entities.Promos.PromoMonetization Read(BeltaZo.Domain.Entities.Promos.PromoMonetization obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                  // ProductId string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.ProductId = readval;
                } continue;
                case 2: {
                  // RewardChance double
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
                  }
                  var readval = source.ReadDouble();
                  obj.RewardChance = readval;
                } continue;
                case 3: {
                  // Rewards RewardEntry:[]
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
                  }
                  // Rewards entries are appended to an existing list when there is one; a new list
                  // is created and assigned only if the property was null.
                  var tmp = obj.Rewards;
                  var readval = tmp;
                  if (tmp == null) tmp = new List<BeltaZo.Domain.Entities.GameplayData.RewardEntry>();
                  {
                    // oldField is 3, so consecutive field-3 entries are read in this single pass.
                    var oldField = source.FieldNumber;
                    do {
                      var tmpinner = tmp;
                      var subtoken = ProtoReader.StartSubItem(source);
                      var subval = Read((BeltaZo.Domain.Entities.GameplayData.RewardEntry)null, source);
                      ProtoReader.EndSubItem(subtoken, source);
                      tmpinner.Add(subval);
                    } while (source.TryReadFieldHeader(oldField));
                  }
                  // Reference equality decides the assignment. If the old list was reused, readval
                  // becomes null and the property is left as is.
                  readval = (object)readval==(object)tmp ? null : tmp;
                  if (readval != null) obj.Rewards = readval;
                } continue;
                case 4: {
                  // UnityCellImage string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.UnityCellImage = readval;
                } continue;
                case 5: {
                  // FlashCellImage string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.FlashCellImage = readval;
                } continue;
            }
            // An unknown field still creates the object before SkipField, so the return value
            // below is always non-null.
            if (obj == null) {
                     ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
            }
            source.SkipField();
        }
        
        // A message with no fields at all still yields a default PromoMonetization when obj was
        // null.
        if (obj == null) {
          ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.PromoMonetization(), source);
        }
        return obj;
    }
    /// <summary>
    /// Writes QuickSaleData fields 1 to 9. Integers equal to 0, floats equal to 0 and null strings
    /// are skipped, so a default-constructed object produces an empty message.
    /// </summary>
    static void Write(BeltaZo.Domain.Entities.Promos.QuickSaleData obj, global::ProtoBuf.ProtoWriter dest) {
        // Exact-type check, as in the PromoMonetization writer: derived instances go to
        // ThrowUnexpectedSubtype.
        if (obj.GetType() != typeof(BeltaZo.Domain.Entities.Promos.QuickSaleData)) ThrowUnexpectedSubtype(typeof(BeltaZo.Domain.Entities.Promos.QuickSaleData), obj.GetType());
        {
            // Id int
            var tmpvalue = obj.Id;
            // Variant encoding is used for the int. A negative Id is still written, but as a long
            // varint rather than a short one, because it is not zigzag-encoded.
            if (tmpvalue != (default(int))) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmpvalue, dest);
            }
        }
        {
            // EditorId int
            var tmpvalue = obj.EditorId;
            if (tmpvalue != (default(int))) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmpvalue, dest);
            }
        }
        {
            // SaleProductId string
            var tmpvalue = obj.SaleProductId;
            if (tmpvalue != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(tmpvalue, dest);
            }
        }
        {
            // RegularProductId string
            var tmpvalue = obj.RegularProductId;
            if (tmpvalue != null) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(tmpvalue, dest);
            }
        }
        {
            // SalePrice float
            var tmpvalue = obj.SalePrice;
            if (tmpvalue != (default(float))) {
                // Fixed32 is the 4-byte wire type that ReadSingle expects in case 5 of the reader
                // below.
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmpvalue, dest);
            }
        }
        {
            // RewardPrice float
            var tmpvalue = obj.RewardPrice;
            // A RewardPrice of 0 is omitted, and the reader then leaves the target's RewardPrice
            // unchanged.
            if (tmpvalue != (default(float))) {
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(tmpvalue, dest);
            }
        }
        {
            // PercentOff int
            var tmpvalue = obj.PercentOff;
            // Example: PercentOff 25 is written as field 7 with varint 25, and PercentOff 0 writes
            // nothing.
            if (tmpvalue != (default(int))) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmpvalue, dest);
            }
        }
        {
            // SaleAmount int
            var tmpvalue = obj.SaleAmount;
            if (tmpvalue != (default(int))) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmpvalue, dest);
            }
        }
        {
            // RegularAmount int
            var tmpvalue = obj.RegularAmount;
            if (tmpvalue != (default(int))) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmpvalue, dest);
            }
        }
    }
    /// <summary>
    /// Fills obj, or a new QuickSaleData when obj is null, from fields 1 to 9 written by the method
    /// above. Repeated scalar fields overwrite earlier values, and unknown fields are skipped.
    /// </summary>
    static BeltaZo.Domain.Entities.Promos.QuickSaleData Read(BeltaZo.Domain.Entities.Promos.QuickSaleData obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                  // Id int
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  // ReadInt32 decodes the varint written by WriteInt32, so a value such as 25 for
                  // PercentOff or -1 for Id comes back unchanged.
                  var readval = source.ReadInt32();
                  obj.Id = readval;
                } continue;
                case 2: {
                  // EditorId int
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadInt32();
                  obj.EditorId = readval;
                } continue;
                case 3: {
                  // SaleProductId string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadString();
                  // A null string leaves SaleProductId as it was on the target object.
                  if (readval != null) obj.SaleProductId = readval;
                } continue;
                case 4: {
                  // RegularProductId string
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadString();
                  if (readval != null) obj.RegularProductId = readval;
                } continue;
                case 5: {
                  // SalePrice float
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  // ReadSingle reads the 4-byte value written under field 5 with WireType.Fixed32.
                  var readval = source.ReadSingle();
                  obj.SalePrice = readval;
                } continue;
                case 6: {
                  // RewardPrice float
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadSingle();
                  obj.RewardPrice = readval;
                } continue;
                case 7: {
                  // PercentOff int
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadInt32();
                  obj.PercentOff = readval;
                } continue;
                case 8: {
                  // SaleAmount int
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadInt32();
                  obj.SaleAmount = readval;
                } continue;
                case 9: {
                  // RegularAmount int
                  if (obj == null) {
                    ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
                  }
                  var readval = source.ReadInt32();
                  obj.RegularAmount = readval;
                } continue;
            }
            // Any field number outside 1 to 9 still causes the object to be created before its
            // payload is skipped.
            if (obj == null) {
                     ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
            }
            source.SkipField();
        }
        
        // An empty QuickSaleData message yields a new instance with every property at its default.
        if (obj == null) {
          ProtoReader.NoteObject(obj = new BeltaZo.Domain.Entities.Promos.QuickSaleData(), source);
        }
        return obj;
    }
}
