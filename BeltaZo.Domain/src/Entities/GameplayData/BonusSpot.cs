/*
 * Bonus spot with an id, a chance that defaults to 1.0, and a list of rewards.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
	[Serializable]
	[ProtoContract]
	public class BonusSpot
	{
		[ProtoMember(1)]
		public int Id;

		[ProtoMember(2)] 
		public float BonusSpotChance = 1.0f;

		[ProtoMember(3)]
		public List<RewardEntry> BonusSpotRewards;

		public BonusSpot()
			: base()
		{
			// The list starts empty rather than null, so callers can add to it without a check.
			BonusSpotRewards = new List<RewardEntry>();
		}


	}
}
