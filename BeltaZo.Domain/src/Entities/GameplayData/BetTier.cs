/*
 * Holds one bet tier's settings for protobuf-net serialization, plus three shared numeric
 * constants.
 */
using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.GameplayData
{
	[Serializable]
	[ProtoContract]
	public class BetTier
	{
		/// <summary>
		/// These constants are compile-time values shared by every instance, so callers read them
		/// through the type rather than from an object.
		/// </summary>
		[ProtoMember(1)]
		public const int MinBetAmount = 2;
		[ProtoMember(2)]
		public const float FruityFortunesChestProgressPerTurn = 7.0f;

		[ProtoMember(3)]
		public const int MiniGameBaseEV = 20; 

		[ProtoMember(4)]
		public int Id { get; set; }

		[ProtoMember(5)]
		public int Amount { get; set; }

		[ProtoMember(6)]
		public int Tier { get; set; }

		[ProtoMember(7)]
		public CardTypes Card { get; set; }

		[ProtoMember(8)]
		public int Level { get; set; }

		[ProtoMember(9)]
		public int CharmTier { get; set; }

        [ProtoMember(10)]
        public float DailyBonusChance { get; set; }

        [ProtoMember(11)]
        public int DailyBonusAmount { get; set; }

		/// <summary>
		/// Amount starts at 2, the same value as MinBetAmount, and the daily bonus fields start at
		/// zero.
		/// </summary>
		public BetTier() : base()
		{
			Id = 1;
			Amount = 2;
			CharmTier = 1;
            DailyBonusAmount = 0;
            DailyBonusChance = 0;
		}

	}
}
