/*
 * Push message request with the message text, an integer delay, and lists of platform numbers and
 * device strings; both lists start null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[Serializable]
	[ProtoContract]
	public class PushMessageRequest
	{
		[ProtoMember(1)]
		public string Message { get; set; }

		[ProtoMember(2)]
		public int Delay { get; set; }

		[ProtoMember(3)]
		public List<int> Platforms { get; set; }

		[ProtoMember(4)]
		public List<string> Devices { get; set; }
	}
}
