/*
 * Analytics request with a trigger, a float value, and event data keyed by string whose values are
 * EventObject wrappers.
 */
using System.Collections.Generic;

using CalvaDex.Shared.Infrastructure.Entities.Analytics;

using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class SimpleAnalyticsEventRequest
	{
		[ProtoMember(1)]
		public AnalyticsTriggers.Trigger AnalyticsTrigger { get; set; }

		[ProtoMember(2)]
		public Dictionary<string, EventObject> EventData { get; set; }
		
		[ProtoMember(3)]
		public float Value { get; set; }
	}
}
