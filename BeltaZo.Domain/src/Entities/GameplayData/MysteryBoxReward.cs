/*
 * Protobuf-serialized mystery box, identified by Id, holding the list of reward entries it
 * contains.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [Serializable]
    [ProtoContract]
    public class MysteryBoxReward
    {
        [ProtoMember(1)] public int Id;
        [ProtoMember(2)] public List<RewardEntry> Rewards;
    }
}
