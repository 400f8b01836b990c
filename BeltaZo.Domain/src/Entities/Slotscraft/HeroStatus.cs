using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Encapsulates information about the current status of a hero in combat
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class HeroStatus: BaseUserStatus
	{
		// Duplicate id needed for hero hiring/firing
		[ProtoMember(50)] public int CurrentZoneId { get; set; }
		
		/// <summary>
		/// This has no body yet, so hiring or firing copies no extra hero data.
		/// </summary>
		public void CopyExtraDataToNewHero(HeroStatus newHero)
		{
		}




	}
	
}
