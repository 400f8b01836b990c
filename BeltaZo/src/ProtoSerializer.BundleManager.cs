/*
 * Hand-written protobuf encoders and decoders for four bundle-management types: each Write emits
 * an object's members under fixed field numbers, and each Read maps those numbers back onto an
 * instance. Writes omit values equal to their type's default (null strings and collections, false,
 * zero), except LastBackupDate. On read, an absent field therefore leaves whatever value the
 * object already holds. Each Read creates its target lazily, registers it with the reader, skips
 * unknown field numbers, and appends repeated strings to any collection already present. The field
 * numbers a Write uses must match the cases in the corresponding Read, or values land in the wrong
 * member or are skipped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using BeltaZo.Domain.Entities.BundleManager;

public sealed partial class ProtoSerializer : TypeModel{
    /// <summary>
    /// Emits BMConfiger's fifteen members as fields 1 to 15, in field-number order.
    /// </summary>
    private static void Write(BMConfiger obj, ProtoWriter dest){
        // Only the exact BMConfiger type is accepted; an instance of a derived type throws before
        // anything is written.
        if(obj.GetType()!=typeof(BMConfiger)){TypeModel.ThrowUnexpectedSubtype(typeof(BMConfiger),obj.GetType());}
        string id=obj.Id;
        if(id!=null){
            ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
            ProtoWriter.WriteString(id,dest);
        }
        // LastBackupDate has no default check, so it is written even when it is DateTime's
        // default. BclHelpers encodes it as a nested length-delimited value, which is why the
        // header uses WireType.String.
        DateTime lastBackupDate=obj.LastBackupDate;
        ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
        BclHelpers.WriteDateTime(lastBackupDate,dest);
        // Booleans are written only when true. A false value produces no bytes, and decoding
        // relies on the target's starting value for it.
        bool compress=obj.compress;
        if(compress){
            ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(compress,dest);
        }
        bool deterministicBundle=obj.deterministicBundle;
        if(deterministicBundle){
            ProtoWriter.WriteFieldHeader(4,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(deterministicBundle,dest);
        }
        string bundleSuffix=obj.bundleSuffix;
        if(bundleSuffix!=null){
            ProtoWriter.WriteFieldHeader(5,WireType.String,dest);
            ProtoWriter.WriteString(bundleSuffix,dest);
        }
        string buildOutputPath=obj.buildOutputPath;
        if(buildOutputPath!=null){
            ProtoWriter.WriteFieldHeader(6,WireType.String,dest);
            ProtoWriter.WriteString(buildOutputPath,dest);
        }
        bool useCache=obj.useCache;
        if(useCache){
            ProtoWriter.WriteFieldHeader(7,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(useCache,dest);
        }
        bool useCRC=obj.useCRC;
        if(useCRC){
            ProtoWriter.WriteFieldHeader(8,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(useCRC,dest);
        }
        // Zero is omitted. Non-zero values are plain Int32 varints, so a negative count such as -1
        // is sign-extended and takes ten bytes on the wire.
        int downloadThreadsCount=obj.downloadThreadsCount;
        if(downloadThreadsCount!=default){
            ProtoWriter.WriteFieldHeader(9,WireType.Variant,dest);
            ProtoWriter.WriteInt32(downloadThreadsCount,dest);
        }
        int downloadRetryTime=obj.downloadRetryTime;
        if(downloadRetryTime!=default){
            ProtoWriter.WriteFieldHeader(10,WireType.Variant,dest);
            ProtoWriter.WriteInt32(downloadRetryTime,dest);
        }
        int bmVersion=obj.bmVersion;
        if(bmVersion!=default){
            ProtoWriter.WriteFieldHeader(11,WireType.Variant,dest);
            ProtoWriter.WriteInt32(bmVersion,dest);
        }
        bool isLive=obj.isLive;
        if(isLive){
            ProtoWriter.WriteFieldHeader(12,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(isLive,dest);
        }
        string version=obj.version;
        if(version!=null){
            ProtoWriter.WriteFieldHeader(13,WireType.String,dest);
            ProtoWriter.WriteString(version,dest);
        }
        bool skipBuildAndUpload=obj.skipBuildAndUpload;
        if(skipBuildAndUpload){
            ProtoWriter.WriteFieldHeader(14,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(skipBuildAndUpload,dest);
        }
        GameName gameName=obj.GameName;
        // The enum's default member is not written, and on read the field's absence leaves
        // GameName at the object's own default; any value outside the four listed members throws
        // rather than being written as a raw number.
        if(gameName!=default){
            ProtoWriter.WriteFieldHeader(15,WireType.Variant,dest);
            switch(gameName){
            case GameName.Prod:
                ProtoWriter.WriteInt32((int)GameName.Prod,dest);
            break;
            case GameName.Test:
                ProtoWriter.WriteInt32((int)GameName.Test,dest);
            break;
            case GameName.Dev:
                ProtoWriter.WriteInt32((int)GameName.Dev,dest);
            break;
            case GameName.PanSlots:
                ProtoWriter.WriteInt32((int)GameName.PanSlots,dest);
            break;
            default:
                ProtoWriter.ThrowEnumException(dest,gameName);
            break;
            }
        }
    }
    /// <summary>
    /// Decodes fields into obj, or into a new BMConfiger if obj is null. The result is returned
    /// rather than assigned in place, so callers must use the returned reference.
    /// </summary>
    private static BMConfiger Read(BMConfiger obj, ProtoReader reader){
        // Declared outside the loop and reassigned on each field 15, so when the field repeats the
        // last occurrence wins.
        GameName gameName=default;
        int field;
        // ReadFieldHeader returns zero at the end of the message, which ends the loop. Each case
        // reads exactly its own payload and then continues to the next header.
        while((field=reader.ReadFieldHeader())>0){
            switch(field){
            case 1:
                // The object is created on the first field of any kind and noted with the reader
                // before members are set, so the same instance receives every later field.
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                string text=reader.ReadString();
                // A null string result is ignored, so Id keeps its previous value instead of being
                // cleared.
                if(text!=null){obj.Id=text;}
            continue;
            case 2:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                obj.LastBackupDate=BclHelpers.ReadDateTime(reader);
            continue;
            case 3:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                bool flag=reader.ReadBoolean();
                obj.compress=flag;
            continue;
            case 4:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                flag=reader.ReadBoolean();
                obj.deterministicBundle=flag;
            continue;
            case 5:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                text=reader.ReadString();
                if(text!=null){obj.bundleSuffix=text;}
            continue;
            case 6:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                text=reader.ReadString();
                if(text!=null){obj.buildOutputPath=text;}
            continue;
            case 7:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                flag=reader.ReadBoolean();
                obj.useCache=flag;
            continue;
            case 8:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                flag=reader.ReadBoolean();
                obj.useCRC=flag;
            continue;
            case 9:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                int number=reader.ReadInt32();
                obj.downloadThreadsCount=number;
            continue;
            case 10:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                number=reader.ReadInt32();
                obj.downloadRetryTime=number;
            continue;
            case 11:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                number=reader.ReadInt32();
                obj.bmVersion=number;
            continue;
            case 12:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                flag=reader.ReadBoolean();
                obj.isLive=flag;
            continue;
            case 13:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                text=reader.ReadString();
                if(text!=null){obj.version=text;}
            continue;
            case 14:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                flag=reader.ReadBoolean();
                obj.skipBuildAndUpload=flag;
            continue;
            case 15:
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                number=reader.ReadInt32();
                // Maps the raw number back to one of the four members. Any other number throws, so
                // the assignment below only ever sees a listed member.
                switch(number){
                case (int)GameName.Prod:
                    gameName=GameName.Prod;
                break;
                case (int)GameName.Test:
                    gameName=GameName.Test;
                break;
                case (int)GameName.Dev:
                    gameName=GameName.Dev;
                break;
                case (int)GameName.PanSlots:
                    gameName=GameName.PanSlots;
                break;
                default:
                    reader.ThrowEnumException(typeof(GameName),number);
                break;
                }
                obj.GameName=gameName;
            continue;
            default:
                // An unrecognised field number still causes the object to be created. SkipField
                // then consumes that field's payload so the next header is read from the right
                // position.
                if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
                reader.SkipField();
            continue;
            }
        }
        // For a message with no fields at all, this still yields a fresh BMConfiger with its
        // default values rather than null.
        if(obj==null){ProtoReader.NoteObject(obj=new BMConfiger(),reader);}
        return obj;
    }
    /// <summary>
    /// Emits BundleBuildState as fields 1 to 6, again rejecting any derived type before writing.
    /// </summary>
    private static void Write(BundleBuildState obj, ProtoWriter dest){
        if(obj.GetType()!=typeof(BundleBuildState)){TypeModel.ThrowUnexpectedSubtype(typeof(BundleBuildState),obj.GetType());}
        string bundleName=obj.bundleName;
        if(bundleName!=null){
            ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
            ProtoWriter.WriteString(bundleName,dest);
        }
        int version=obj.version;
        if(version!=default){
            ProtoWriter.WriteFieldHeader(2,WireType.Variant,dest);
            ProtoWriter.WriteInt32(version,dest);
        }
        // The CRC is written as an unsigned varint. A value of 0 is omitted, so on read it comes
        // back as the object's starting value.
        uint crc=obj.crc;
        if(crc!=default){
            ProtoWriter.WriteFieldHeader(3,WireType.Variant,dest);
            ProtoWriter.WriteUInt32(crc,dest);
        }
        // size and changeTime are longs written as Int64 varints; each is left out when it is
        // zero.
        long size=obj.size;
        if(size!=default){
            ProtoWriter.WriteFieldHeader(4,WireType.Variant,dest);
            ProtoWriter.WriteInt64(size,dest);
        }
        long changeTime=obj.changeTime;
        if(changeTime!=default){
            ProtoWriter.WriteFieldHeader(5,WireType.Variant,dest);
            ProtoWriter.WriteInt64(changeTime,dest);
        }
        // Each non-null dependency gets its own field-6 header, in array order; null entries are
        // skipped. For example, ["a", null, "b"] reads back as ["a", "b"].
        string[] dependencies=obj.lastBuildDependencies;
        if(dependencies!=null){
            for(int i=0;i<dependencies.Length;++i){
                string dependency=dependencies[i];
                if(dependency==null){continue;}
                ProtoWriter.WriteFieldHeader(6,WireType.String,dest);
                ProtoWriter.WriteString(dependency,dest);
            }
        }
    }
    /// <summary>
    /// Decodes a BundleBuildState using the same lazy-creation and end-of-message rules as the
    /// BMConfiger reader.
    /// </summary>
    private static BundleBuildState Read(BundleBuildState obj, ProtoReader reader){
        int field;
        while((field=reader.ReadFieldHeader())>0){
            switch(field){
            case 1:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                string text=reader.ReadString();
                if(text!=null){obj.bundleName=text;}
            continue;
            case 2:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                int number=reader.ReadInt32();
                obj.version=number;
            continue;
            case 3:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                uint unsignedNumber=reader.ReadUInt32();
                obj.crc=unsignedNumber;
            continue;
            case 4:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                long longNumber=reader.ReadInt64();
                obj.size=longNumber;
            continue;
            case 5:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                longNumber=reader.ReadInt64();
                obj.changeTime=longNumber;
            continue;
            case 6:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                // Gathers a run of consecutive field-6 strings. The first header was already
                // consumed by ReadFieldHeader, and TryReadFieldHeader consumes the next header
                // only when it carries the same field number.
                string[] existing=obj.lastBuildDependencies;
                List<string> items=new List<string>();
                int fieldNumber=reader.FieldNumber;
                do{
                    items.Add(reader.ReadString());
                }while(reader.TryReadFieldHeader(fieldNumber));
                // Builds a new array with the existing entries first and the new run after them.
                // For example, existing ["a", "b"] plus a run of ["c"] gives ["a", "b", "c"].
                // Reading into a populated object appends rather than replaces, and field-6 runs
                // separated by other fields are joined the same way.
                int existingLength=existing==null?0:existing.Length;
                string[] merged=new string[existingLength+items.Count];
                if(existingLength!=0){existing.CopyTo(merged,0);}
                items.CopyTo(merged,existingLength);
                obj.lastBuildDependencies=merged;
            continue;
            default:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
                reader.SkipField();
            continue;
            }
        }
        if(obj==null){ProtoReader.NoteObject(obj=new BundleBuildState(),reader);}
        return obj;
    }
    /// <summary>
    /// Emits BundleData as fields 1 to 9, with each list written as repeated field entries.
    /// </summary>
    private static void Write(BundleData obj, ProtoWriter dest){
        if(obj.GetType()!=typeof(BundleData)){TypeModel.ThrowUnexpectedSubtype(typeof(BundleData),obj.GetType());}
        string name=obj.name;
        if(name!=null){
            ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
            ProtoWriter.WriteString(name,dest);
        }
        // Every element is written under its own field-2 header, preserving list order. An empty
        // list writes nothing, so on read the member keeps its starting value, which may be null.
        List<string> includs=obj.includs;
        if(includs!=null){
            for(int i=0;i<includs.Count;++i){
                string item=includs[i];
                ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
                ProtoWriter.WriteString(item,dest);
            }
        }
        List<string> dependAssets=obj.dependAssets;
        if(dependAssets!=null){
            for(int i=0;i<dependAssets.Count;++i){
                string item=dependAssets[i];
                ProtoWriter.WriteFieldHeader(3,WireType.String,dest);
                ProtoWriter.WriteString(item,dest);
            }
        }
        List<string> includeGUIDs=obj.includeGUIDs;
        if(includeGUIDs!=null){
            for(int i=0;i<includeGUIDs.Count;++i){
                string item=includeGUIDs[i];
                ProtoWriter.WriteFieldHeader(4,WireType.String,dest);
                ProtoWriter.WriteString(item,dest);
            }
        }
        List<string> dependGUIDs=obj.dependGUIDs;
        if(dependGUIDs!=null){
            for(int i=0;i<dependGUIDs.Count;++i){
                string item=dependGUIDs[i];
                ProtoWriter.WriteFieldHeader(5,WireType.String,dest);
                ProtoWriter.WriteString(item,dest);
            }
        }
        // sceneBundle is written only when true, and priority only when non-zero.
        bool sceneBundle=obj.sceneBundle;
        if(sceneBundle){
            ProtoWriter.WriteFieldHeader(6,WireType.Variant,dest);
            ProtoWriter.WriteBoolean(sceneBundle,dest);
        }
        int priority=obj.priority;
        if(priority!=default){
            ProtoWriter.WriteFieldHeader(7,WireType.Variant,dest);
            ProtoWriter.WriteInt32(priority,dest);
        }
        // parent follows the same null-means-omitted rule as name.
        string parent=obj.parent;
        if(parent!=null){
            ProtoWriter.WriteFieldHeader(8,WireType.String,dest);
            ProtoWriter.WriteString(parent,dest);
        }
        List<string> children=obj.children;
        if(children!=null){
            for(int i=0;i<children.Count;++i){
                string item=children[i];
                ProtoWriter.WriteFieldHeader(9,WireType.String,dest);
                ProtoWriter.WriteString(item,dest);
            }
        }
    }
    /// <summary>
    /// Decodes a BundleData; fields may arrive in any order, and unknown numbers are skipped.
    /// </summary>
    private static BundleData Read(BundleData obj, ProtoReader reader){
        int field;
        while((field=reader.ReadFieldHeader())>0){
            switch(field){
            case 1:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                string text=reader.ReadString();
                if(text!=null){obj.name=text;}
            continue;
            case 2:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                // Appends a run of field-2 strings to the list already on the object. A new list
                // is created only when the member is null, and it is assigned back only in that
                // case. For example, an existing ["x"] followed by a wire run of ["y", "z"]
                // becomes ["x", "y", "z"].
                List<string> list=obj.includs;
                List<string> original=list;
                if(list==null){list=new List<string>();}
                int fieldNumber=reader.FieldNumber;
                do{
                    list.Add(reader.ReadString());
                }while(reader.TryReadFieldHeader(fieldNumber));
                if(!ReferenceEquals(original,list)){obj.includs=list;}
            continue;
            case 3:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                // Same append-or-create pattern as the field-2 case, applied to dependAssets.
                list=obj.dependAssets;
                original=list;
                if(list==null){list=new List<string>();}
                fieldNumber=reader.FieldNumber;
                do{
                    list.Add(reader.ReadString());
                }while(reader.TryReadFieldHeader(fieldNumber));
                if(!ReferenceEquals(original,list)){obj.dependAssets=list;}
            continue;
            case 4:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                // Same append-or-create pattern, applied to includeGUIDs.
                list=obj.includeGUIDs;
                original=list;
                if(list==null){list=new List<string>();}
                fieldNumber=reader.FieldNumber;
                do{
                    list.Add(reader.ReadString());
                }while(reader.TryReadFieldHeader(fieldNumber));
                if(!ReferenceEquals(original,list)){obj.includeGUIDs=list;}
            continue;
            case 5:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                // Same append-or-create pattern, applied to dependGUIDs.
                list=obj.dependGUIDs;
                original=list;
                if(list==null){list=new List<string>();}
                fieldNumber=reader.FieldNumber;
                do{
                    list.Add(reader.ReadString());
                }while(reader.TryReadFieldHeader(fieldNumber));
                if(!ReferenceEquals(original,list)){obj.dependGUIDs=list;}
            continue;
            case 6:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                bool flag=reader.ReadBoolean();
                obj.sceneBundle=flag;
            continue;
            case 7:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                int number=reader.ReadInt32();
                obj.priority=number;
            continue;
            case 8:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                text=reader.ReadString();
                if(text!=null){obj.parent=text;}
            continue;
            case 9:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                // Same append-or-create pattern, applied to children. Element order within a run
                // follows wire order.
                list=obj.children;
                original=list;
                if(list==null){list=new List<string>();}
                fieldNumber=reader.FieldNumber;
                do{
                    list.Add(reader.ReadString());
                }while(reader.TryReadFieldHeader(fieldNumber));
                if(!ReferenceEquals(original,list)){obj.children=list;}
            continue;
            default:
                if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
                reader.SkipField();
            continue;
            }
        }
        // As with the other readers, an empty message produces a default BundleData rather than
        // null.
        if(obj==null){ProtoReader.NoteObject(obj=new BundleData(),reader);}
        return obj;
    }
    /// <summary>
    /// Emits BundleNameData as an Id, a date and one field-3 entry per name in the set, rejecting
    /// derived types first.
    /// </summary>
    private static void Write(BundleNameData obj, ProtoWriter dest){
        if(obj.GetType()!=typeof(BundleNameData)){TypeModel.ThrowUnexpectedSubtype(typeof(BundleNameData),obj.GetType());}
        string id=obj.Id;
        if(id!=null){
            ProtoWriter.WriteFieldHeader(1,WireType.String,dest);
            ProtoWriter.WriteString(id,dest);
        }
        // As in the BMConfiger writer, the date is always written, even when it is DateTime's
        // default.
        DateTime lastBackupDate=obj.LastBackupDate;
        ProtoWriter.WriteFieldHeader(2,WireType.String,dest);
        BclHelpers.WriteDateTime(lastBackupDate,dest);
        // Names are written in the set's enumeration order, which HashSet does not define, so the
        // encoded bytes for equal sets may differ in entry order. The explicit enumerator is
        // disposed by the using block when the loop ends.
        HashSet<string> bundleNames=obj.BundleNames;
        if(bundleNames!=null){
            using(HashSet<string>.Enumerator enumerator=bundleNames.GetEnumerator()){
                while(enumerator.MoveNext()){
                    string bundleName=enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3,WireType.String,dest);
                    ProtoWriter.WriteString(bundleName,dest);
                }
            }
        }
    }
}
