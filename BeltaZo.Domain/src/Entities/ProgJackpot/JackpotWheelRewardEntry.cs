/*
 * One jackpot wheel slot: a reward, its chance and a golden charm flag.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.ProgJackpot
{
	[Serializable]
	[ProtoContract]
	public class JackpotWheelRewardEntry
	{
		[ProtoMember(1)]
		public int Id;

		[ProtoMember(2)]
		public RewardEntry Reward;

		[ProtoMember(3)]
		public float RewardChance;

		[ProtoMember(4)]
		public bool IsGoldenCharm;

		/// <summary>
		/// These two user state fields have no ProtoMember, so protobuf-net skips them.
		/// </summary>
		public UserMomento UserMomento;
		public UserMomento PriorUserMomento;
	}
}
