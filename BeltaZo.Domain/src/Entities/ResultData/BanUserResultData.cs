using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.ResultData
{
    /// <summary>
    /// Result holding a user's ban state.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class BanUserResultData
    {
        #region Serialized

        /// <summary>
        /// Whether or not the user is banned.
        /// </summary>
        [ProtoMember(1)]
        public bool IsBanned { get; set; }

        #endregion
    }
}
