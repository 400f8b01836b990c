using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.BundleManager
  {
  /// <summary>
  /// Tag numbers are the wire identity. An empty list writes no entries and reads back as null, not
  /// as an empty list.
  /// </summary>
  [Serializable]
  [ProtoContract]
  public class BundleData
    {
    [ProtoMember(1)]
    public string name;
    [ProtoMember(2)]
    public List<string> includs;
    [ProtoMember(3)]
    public List<string> dependAssets;
    [ProtoMember(4)]
    public List<string> includeGUIDs;
    [ProtoMember(5)]
    public List<string> dependGUIDs;
    [ProtoMember(6)]
    public bool sceneBundle;
    [ProtoMember(7)]
    public int priority;
    [ProtoMember(8)]
    public string parent;
    [ProtoMember(9)]
    public List<string> children;
    }
  }
