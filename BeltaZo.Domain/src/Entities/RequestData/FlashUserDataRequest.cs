/*
 * Wraps a user object in a plain field with no protobuf attributes.
 */
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.RequestData
{
	public class FlashUserDataRequest
	{
		public User Data;
	}
}
