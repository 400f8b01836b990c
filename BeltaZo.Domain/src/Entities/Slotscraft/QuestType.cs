/*
 * Describes a quest definition as an indexed game item. It holds a reward multiplier, an extra
 * reward spawn table id, availability and instance flags, a timer, prerequisites and a zone id,
 * serialized as protobuf members from 51 upward. One lookup scans the inherited Children list for
 * the first objective of a requested type.
 */
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using System;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [Serializable]
    [ProtoContract]
    public class QuestType : BaseIndexedGameItem
    {
        #region Serialized

        [ProtoMember(51)]
        public int BaseRewardMultiplier { get; set; }
        [ProtoMember(52)]
        public int ExtraRewardSpawnTableId { get; set; }
        [ProtoMember(53)]
        public bool AlwaysAvailable { get; set; }
        [ProtoMember(55)]
        public QuestGroup QuestGroup { get; set; }
        [ProtoMember(56)]
        public int Timer { get; set; }
        [ProtoMember(57)]
        public bool RequiresTurnIn { get; set; }
        [ProtoMember(58)]
        public List<QuestPrereq> Prereqs { get; set; }
        [ProtoMember(59)]
        public bool InstanceReset { get; set; }
        [ProtoMember(60)]
        public bool InstanceOnly { get; set; }
        [ProtoMember(61)]
        public int ZoneId { get; set; }

        #endregion


        /// <summary>
        /// Finds Event in list of Children that's type is questObjectiveType
        /// </summary>
        /// <param name="questObjectiveType">Type of Event to search for in objectives list</param>
        /// <returns>Quest Objective if found, else null</returns>
        public QuestObjective GetObjectiveWithType (QuestObjectiveType questObjectiveType)
        {
            // A missing or empty child list returns null, so callers must check the result before
            // using it.
            if (Children == null || Children.Count == 0)
                return null;
            
            for(int i = 0; i < Children.Count; ++i)
            {
                if (Children[i] == null)
                    continue;

                // Children may hold other kinds of child items; the as-cast gives null for those,
                // so they are skipped without throwing.
                var questObjective = Children[i] as QuestObjective;

                // Only the first match in list order is returned; later objectives of the same
                // type are never reached.
                if (questObjective != null && questObjective.ObjectiveType == questObjectiveType)
                    return questObjective;
            }

            return null;
        }
    }
}
