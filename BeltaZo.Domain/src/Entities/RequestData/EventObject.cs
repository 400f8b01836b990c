/*
 * Wraps one event value so it can be serialized. The constructor stores long, float and int values
 * in typed fields, stores anything else in a dynamically typed object, and records which field it
 * used in CurrentObjectType.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class EventObject
	{
		[ProtoMember(1, DynamicType = true)]
		public object EvtObject { get; set; }
        [ProtoMember(2)]
        public long EvtLong { get; set; }
        [ProtoMember(3)]
        public int EvtInt { get; set; }
        [ProtoMember(4)]
        public float EvtFloat { get; set; }

		[ProtoMember(5)] 
		public ObjectType CurrentObjectType { get; set; }

		public EventObject()
		{
		}

		/// <summary>
		/// The type tests match the boxed type exactly, so 5 becomes Int and 5L becomes Long, while
		/// a double or null falls through to Dynamic.
		/// </summary>
		public EventObject(object obj)
		{
			if (obj is long)
			{
				CurrentObjectType = ObjectType.Long;
				EvtLong = (long)obj;
			}
			else if (obj is float)
			{
				CurrentObjectType = ObjectType.Float;
				EvtFloat = (float)obj;
			}
			else if (obj is int)
			{
				CurrentObjectType = ObjectType.Int;
				EvtInt = (int)obj;
			}
			else
			{
				CurrentObjectType = ObjectType.Dynamic;
				EvtObject = obj;
			}
		}

		public enum ObjectType
		{
			Dynamic,
			Int,
			Long,
			Float,
			// Names the serializer uses for the same values.
			None = Dynamic,
			UserId = Int,
			FacebookId = Long,
			IpAddress = Float,
			Facility = Dynamic,
			Hero = Int,
			Quest = Long,
			RisingStar = Float
		}
	}
}
