using System.Collections.Generic;
using ProtoBuf;
namespace BeltaZo.Domain.Entities.GameplayData
{
    [ProtoContract]
    public class RewardResult
    {
        [ProtoMember(1)] public RewardEntry MainRewardEntry { get; set; } //fixed reward this result is based off of (ie... MainCard, MysteryBox)
        [ProtoMember(2)] public RewardEntry ResultingRewardEntry { get; set; } //reward entry gotten as a result of the mainRewardEntry opening/releasing
        [ProtoMember(3)] public UserMomento UserMomento { get; set; } //user state since operation on the mainRewardEntry (null if the results should not be applied by the system)
        [ProtoMember(4)] public UserMomento PriorUserMomento { get; set; } //to keep track if it failed...
        /// <summary>
        /// Tag 5 is unused. Reusing it would change how older data containing that field is read.
        /// </summary>
        [ProtoMember(6)] public List<RewardResult> ResultingRewardList { get; set; }

    }
}
