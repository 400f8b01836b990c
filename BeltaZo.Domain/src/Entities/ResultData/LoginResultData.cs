using ProtoBuf;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.ResultData
{
	/// <summary>
	/// Login reply; the client must use the UserId from here rather than any value derived from
	/// UserCode.
	/// </summary>
	[ProtoContract]
	public class LoginResultData
	{
		/// <summary>
		/// Session token for later calls.
		/// </summary>
		[ProtoMember(1)]
		public string Token { get; set; }

		/// <summary>
		/// Only set if user already exists in DB and was found.
		/// We need to do this because the User object that we deal with has a static UserId
		/// assignment. Before receiving this info, the client code may mistakenly assume
		/// that the UserId is the UserCode b/c the UserId is initialized to the UserCode if
		/// the user object was instantiated before its actual UserId is initialized.
		/// </summary>
		[ProtoMember(2)]
		public string UserId { get; set; }

		/// <summary>
		/// Numeric code that the client can hold before a UserId exists.
		/// </summary>
		[ProtoMember(3)]
		public int UserCode { get; set; }

		/// <summary>
		/// Set to true if we are reinstalling this game on a different device
		/// </summary>
		[ProtoMember(4)]
		public bool Reinstall { get; set; }

		/// <summary>
		/// Set to true, if it's the first time the user is logging in. 
		/// </summary>
		[ProtoMember(5)]
		public bool IsNewUser { get; set; }
	}
}
