/*
 * Protobuf record of a bundle's name, version, crc, size, change time and dependency list. Until
 * they are set, fields hold -1, 0, an empty name or null.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.BundleManager
  {
  [Serializable]
  [ProtoContract]
  public class BundleBuildState
    {
    [ProtoMember(1)]
    public string bundleName = "";
    [ProtoMember(2)]
    public int version = -1;
    [ProtoMember(3)]
    public uint crc = 0;
    [ProtoMember(4)]
    public long size = -1;
    [ProtoMember(5)]
    public long changeTime = -1;
    [ProtoMember(6)]
    public string[] lastBuildDependencies = null;
    }
  }
