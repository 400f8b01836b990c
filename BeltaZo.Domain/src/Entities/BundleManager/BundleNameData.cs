/*
 * Protobuf entity holding a set of bundle names with an Id and backup time; the HashSet keeps each
 * name once.
 */
using System;
using System.Collections.Generic;

using CalvaDex.Shared.Infrastructure.Entities.Interfaces;

using ProtoBuf;

namespace BeltaZo.Domain.Entities.BundleManager
  {
  [ProtoContract]
  public class BundleNameData : IEntity
    {
    [ProtoMember(1)]
    public string Id { get; set; }
    [ProtoMember(2)]
    public DateTime LastBackupDate { get; set; }
    [ProtoMember(3)]
    public HashSet<string> BundleNames { get; set; }
    }
  }
