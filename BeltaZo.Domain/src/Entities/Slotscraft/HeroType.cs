using System;
using System.Text;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Encapsulates information about a particular hero type
	/// Includes: spells that it can cast, damage multipliers, and resistances
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class HeroType: CombatantType
	{
		/// <summary>
		/// Type checks that stand in for a cast, for code that holds a CombatantType.
		/// </summary>
		public override bool IsMonster() { return false; }
		public override bool IsHero() { return true; }

		/// <summary>
		/// Zero means the hero does not come from a building.
		/// </summary>
		[ProtoMember(100)] public int BuildingTypeId { get; set; }	// If this isnt 0, this hero comes from an ADX building
		/// <summary>
		/// Zero turns off upgrading the hero from the reels.
		/// </summary>
		[ProtoMember(101)] public int UpgradeCurrencyId { get; set; }	// The currency type that is used to upgrade this hero when clicking reels. If 0, no reel upgrade
		/// <summary>
		/// Tags 100 and up keep hero fields apart from the CombatantType fields.
		/// </summary>
		[ProtoMember(102)] public HeroRole Role { get; set; }	// What this hero's role in combat is: Tank, Healer, or DPS

		/// <summary>
		/// Debug text such as "Hero [#4] (Name) Rank: 2".
		/// </summary>
		public string PrintData()
		{
			var sb = new StringBuilder();
			sb.Append("Hero [#" + this.Id + "] (" + Name + ") Rank: " + Rank);
			return sb.ToString();
		}
	}
}
