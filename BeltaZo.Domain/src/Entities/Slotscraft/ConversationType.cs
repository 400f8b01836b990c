/*
 * Definition of a conversation that adds a string id and a dialogue kind, both stored as public
 * fields under tags 51 and 52.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
    public class ConversationType : BaseIndexedGameItem, IIndexedGameItem
    {
        [ProtoMember(51)]
        public string ConversationStringId;

        [ProtoMember(52)]
        public DialogueType Type;

        /// <summary>
        /// Each alias shares one of the values 0 to 2, so Enum.ToString on such a value may return
        /// either name.
        /// </summary>
        public enum DialogueType
        {
            None = 0,
            Simple = 1,
            Battle = 2,
            // Names the serializer uses for the same values.
            PlayerToAI = None,
            PlayerToAIIllustrated = Simple,
            AIToPlayerIllustrated = Battle,
            General = None,
            IntroRole = Simple,
            IntroMission = Battle
        }
    }
}
