using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Some type of game item that must be unlocked in order for this quest to be unlockable by the user.
	/// This is stuffed into the quest subhash instead of some other field in the mongo database so 
	/// that adding more prereqs will not require a database change
	/// </summary>
	public class QuestPrereq: BaseChildGameItem
	{
		/// <summary>
		/// Not a proto contract: this data is stored in the quest subhash, so new prereq kinds need
		/// no schema change.
		/// </summary>
		public QuestPrereqType	PrereqType { get; set; }	// what kind of prereq (CollectionType)
		public RewardType	EntityType { get; set; }	// what kind of RewardType this prereq is 
		public int			EntityItemId { get; set; }	// what id this prereq is (ex: lvl 15 pickaxe)
		public int			EntityAmount { get; set; }	// how many this prereq is (ex: for a door, thats the key, for a lvl 15 pickaxe, this is 1)
	}
}
