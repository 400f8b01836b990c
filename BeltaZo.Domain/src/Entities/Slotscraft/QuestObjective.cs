using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Objective Amount is the target that ObjectiveStatus.CurrentQuantity is checked against in
	/// QuestStatus.IsComplete.
	/// </summary>
	[ProtoContract]
	[Serializable]
	public class QuestObjective: BaseChildGameItem
	{
		/// <summary>
		/// What time of quest task is it: Collect, Brush etc
		/// </summary>
		[ProtoMember(50)]	public QuestObjectiveType	ObjectiveType	{get;set;}

		/// <summary>
		/// What kind of item is being pursued: Collect -> CollectionType, Buy -> EntityType.All
		/// </summary>
		[ProtoMember(51)]	public RewardType			EntityType		{get;set;}

		/// <summary>
		/// How many of this quest item we need to collect, kill X monsters etc.
		/// </summary>
		[ProtoMember(52)]	public int					Amount			{get;set;}

		/// <summary>
		/// If there is a particular kind of item, this is it's ID for lookup in the game hash
		/// If not, then it only needs to have "amount" items to be unlocked
		/// </summary>
		[ProtoMember(53)]	public int					EntityItemId	{get;set;}

		/// <summary>
		/// Text describing this objective
		/// </summary>
		[ProtoMember(54)]	public string             Description { get; set; }
	}
}
