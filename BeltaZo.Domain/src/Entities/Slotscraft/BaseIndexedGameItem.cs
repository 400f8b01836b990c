/*
 * Base class for indexed game definitions. It carries shared display fields and a list of children
 * of mixed concrete types. Children are found either by runtime type, through a filtered copy, or
 * by their own Index value. Both lookups treat a null list as empty. The subtypes shown here
 * number their own protobuf members from 50 upward, which keeps them clear of the base tags 1 to
 * 10.
 */
using System.Linq;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
	[ProtoInclude(302, typeof(BuildingType))]
    [ProtoInclude(303, typeof(CurrencyType))]
    [ProtoInclude(304, typeof(CombatantType))]
    [ProtoInclude(305, typeof(QuestType))]
    [ProtoInclude(306, typeof(RecipeType))]
    [ProtoInclude(307, typeof(SpawnTable))]
    [ProtoInclude(308, typeof(ZoneType))]
    [ProtoInclude(309, typeof(DamageType))]
    [ProtoInclude(310, typeof(DamageUpgradeType))]
    [ProtoInclude(311, typeof(WheelType))]
    [ProtoInclude(312, typeof(VIPType))]
    [ProtoInclude(313, typeof(PushNotificationType))]
    [ProtoInclude(314, typeof(TrapType))]
    [ProtoInclude(315, typeof(ConversationType))]
	public class BaseIndexedGameItem : IIndexedGameItem
	{
		[ProtoMember(1)]
		public int Id { get; set; }
		[ProtoMember(2)]
		public string Name { get; set; }
		[ProtoMember(3)]
		public string InternalName { get; set; }
		[ProtoMember(4)]
		public string SpriteName { get; set; }
		[ProtoMember(5)]
		public string PrefabName { get; set; }
		[ProtoMember(6)]
		public int ParentId { get; set; }
		[ProtoMember(7)]
		public int Rank { get; set; }
		[ProtoMember(8)]
		public List<IChildGameItem> Children { get; set; }
		[ProtoMember(9)]
		public string TrayPrefabName { get; set; }
		[ProtoMember(10)]
		public string Description { get; set; }
		
		public BaseIndexedGameItem()
		{
			Children = new List<IChildGameItem>();
		}
		
		/// <summary>
		/// Returns a new list holding only the children that cast to C, in stored order. Adding to
		/// or removing from the result leaves Children untouched, though the items themselves are
		/// shared. For example, GetChildListCopy&lt;BaseSpell&gt;() on a combatant skips any
		/// non-spell children.
		/// </summary>
		public List<C> GetChildListCopy<C>() where C : class, IChildGameItem
		{
		    var children = new List<C>();
		    if (Children == null)
		        return children;

		    foreach (var child in Children)
			{
				var c = child as C;
				if (c != null)
				{
					children.Add(c);
				}
			}
		    return children;
		}	
		
		/// <summary>
		/// Matches on each child's Index property, not its list position, and returns the first
		/// match. It returns null when nothing matches or when the list is null.
		/// </summary>
		public IChildGameItem GetChildAtIndex(int index)
		{
			if (Children == null)
				return null;
			
			return Children.FirstOrDefault(x => x.Index == index);
		}
		
		/// <summary>
		/// Yields null both when no child has that Index and when the child found is not a C.
		/// </summary>
		public C GetTypedChildAtIndex<C>(int index) where C : class, IChildGameItem
		{
			return GetChildAtIndex(index) as C;
		}
	}
}
