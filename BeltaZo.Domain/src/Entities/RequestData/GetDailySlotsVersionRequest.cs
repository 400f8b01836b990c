/*
 * Empty protobuf contract, so the request carries no fields.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[Serializable]
	[ProtoContract]
	public class GetDailySlotsVersionRequest
	{
	}
}
