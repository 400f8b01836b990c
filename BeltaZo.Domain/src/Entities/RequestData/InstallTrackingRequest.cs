/*
 * Install tracking request that carries three strings, DeviceId, DeviceAdId and HandoffTicket, as
 * protobuf fields 1 to 3.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.RequestData
{
	[ProtoContract]
	public class InstallTrackingRequest
	{
        [ProtoMember(1)]
	    public string DeviceId { get; set; }
		
        [ProtoMember(2)]
        public string DeviceAdId { get; set; }

        [ProtoMember(3)]
        public String HandoffTicket { get; set; }

    }
}
