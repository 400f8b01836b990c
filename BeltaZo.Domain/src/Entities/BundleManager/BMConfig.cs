/*
 * Protobuf entity keyed by Id that groups the bundle list, a list of bundle build states, a
 * configurator object and a backup timestamp.
 */
using System;
using System.Collections.Generic;
using CalvaDex.Shared.Infrastructure.Entities.Interfaces;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.BundleManager
  {
  [Serializable]
  [ProtoContract]
  public class BMConfig : IEntity
    {
    [ProtoMember(1)]
    public string Id { get; set; }

    [ProtoMember(2)]
    public List<BundleData> BundleData { get; set; }

    [ProtoMember(3)]
    public List<BundleBuildState> BuildStates { get; set; }

    [ProtoMember(4)]
    public BMConfiger BMConfiger { get; set; }

    [ProtoMember(5)]
    public DateTime LastBackupDate { get; set; }
    }
  }
