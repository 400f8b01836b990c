/*
 * A protobuf-serialized record that pairs an ad network type with a priority and an active flag.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.AdNetworks
{
    [Serializable, ProtoContract]
    public class AdNetwork
    {
        [ProtoMember(1)]
        public AdNetworkType Type;

        [ProtoMember(2)]
        public int Priority;

        [ProtoMember(3)]
        public bool IsActive;

        /// <summary>
        /// Aliases share values, so only 0 to 3 reach the wire, and ToString may return either name
        /// for a value.
        /// </summary>
        public enum AdNetworkType
        {
            AppLovin = 0,
            Chartboost = 1,
            Playhaven = 2,
            Vungle = 3,
            // Names the serializer uses for the same values.
            Undefined = AppLovin,
            VungleRewarded = Chartboost,
            AdMobRewarded = Playhaven,
            SuperRewardRewarded = Vungle
        }
    }
}
