using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Command
{
    /// <summary>
    /// Command results which are returned after a command is processed.
    /// </summary>
    [Serializable, ProtoContract]
    public class CommandResultCollection
    {
        /// <summary>
        /// The list is created here so Add works right after construction. A deserializer that sets
        /// Results to null would make Add throw.
        /// </summary>
        public CommandResultCollection()
        {
            Results = new List<CommandResult>();
        }

        [ProtoMember(1)]
        public List<CommandResult> Results { get; set; }

        public void Add(CommandResult result)
        {
            Results.Add(result);
        }
    }

    /// <summary>
    /// Command results which are returned after a command is processed.
    /// </summary>
    [Serializable, ProtoContract]
    public class CommandResult
    {
        /// <summary>
        /// Echoes the Id and Operation of the command being answered.
        /// </summary>
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Operation { get; set; }

        /// <summary>
        /// The Message field goes with Success and presumably carries error text when Success is
        /// false, though nothing here enforces that.
        /// </summary>
        [ProtoMember(3)]
        public bool Success { get; set; }

        [ProtoMember(4)]
        public string Message { get; set; }

        [ProtoMember(5)]
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// Command results which are returned after a command is processed.
    /// </summary>
    [Serializable]
    public class CommandResultJsonCollection
    {
        /// <summary>
        /// JSON counterpart of CommandResultCollection, with the same Add behaviour.
        /// </summary>
        public CommandResultJsonCollection()
        {
            Results = new List<CommandResultJson>();
        }

        public List<CommandResultJson> Results { get; set; }

        public void Add(CommandResultJson result)
        {
            Results.Add(result);
        }
    }

    /// <summary>
    /// Command results which are returned after a command is processed.
    /// </summary>
    [Serializable]
    public class CommandResultJson
    {
        public int Id { get; set; }

        public string Operation { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }
    }
}
