/*
 * Holds protobuf-serialized fill settings: an id, amount, chance, maximum and a long amount.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData
{
	[ProtoContract]
	[Serializable]
	public class FillData
	{
		[ProtoMember(1)]
		public int Id;
		[ProtoMember(2)]
		public double FillAmount;
		[ProtoMember(3)]
		public float FillChance;
		[ProtoMember(4)]
		public int FillMax;
		[ProtoMember(5)]
		public long LongFillAmount;
	}
}
