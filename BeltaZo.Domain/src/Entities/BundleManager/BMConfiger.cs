using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.BundleManager
  {
  /// <summary>
  /// The ProtoMember numbers, not the field names, identify each value in stored data. Renumbering
  /// or reusing a number breaks reading anything already serialized.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BMConfiger
    {
    [ProtoMember(1)]
    public string Id;
    [ProtoMember(2)]
    public DateTime LastBackupDate;
    [ProtoMember(3)]
    public bool compress;
    [ProtoMember(4)]
    public bool deterministicBundle;
    [ProtoMember(5)]
    public string bundleSuffix;
    [ProtoMember(6)]
    public string buildOutputPath;
    [ProtoMember(7)]
    public bool useCache;
    [ProtoMember(8)]
    public bool useCRC;
    [ProtoMember(9)]
    public int downloadThreadsCount;
    [ProtoMember(10)]
    public int downloadRetryTime;
    [ProtoMember(11)]
    public int bmVersion;
    [ProtoMember(12)]
    public bool isLive;
    [ProtoMember(13)]
    public string version;
    [ProtoMember(14)]
    public bool skipBuildAndUpload;
    [ProtoMember(15)]
    public GameName GameName;
    }
  }
