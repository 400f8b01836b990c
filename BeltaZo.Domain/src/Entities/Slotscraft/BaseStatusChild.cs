/*
 * Common state for one entry beneath a user status record. ParentStatusId ties it to its parent,
 * and the long Index that BaseUserStatus.Add assigns ties it to a slot. IsComplete compares a
 * caller-supplied time with CompleteTime inclusively. An entry whose CompleteTime was never set
 * (DateTime.MinValue) therefore counts as complete at once.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
	[ProtoInclude(302, typeof(LocationStatus))]
    [ProtoInclude(303, typeof(RecipeOutput))]
    [ProtoInclude(314, typeof(DelayedChest))]
    [ProtoInclude(305, typeof(SpellStatus))]
    [ProtoInclude(306, typeof(ObjectiveStatus))]
    [ProtoInclude(307, typeof(BuildingInstance))]
    [ProtoInclude(308, typeof(MonsterInstance))]
	public class BaseStatusChild : IStatusChild
	{
		[ProtoMember(1)]
		public int ParentStatusId { get; set; }

		[ProtoMember(2)]
		public long Index { get; set; }
		
		[ProtoMember(3)]
        public int ZoneId { get; set; }
		
		[ProtoMember(4)]
        public int LocationId { get; set; }
		
		[ProtoMember(5)]
        public DateTime CompleteTime { get; set; }

		[ProtoMember(6)]
        public DateTime StartTime { get; set; }

        public bool IsComplete(DateTime currentTime)
        {
            if (currentTime >= CompleteTime)
                return true;
            else
                return false;
        }
	}
}
