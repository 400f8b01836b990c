/*
 * Base class for a player's per-entity progress record, keyed by EntityId and holding a list of
 * status children. Add is the numbering path: it bumps Quantity and stamps the new value as the
 * child's Index, so Quantity doubles as the highest index handed out. GetTypedChildAtIndex can
 * instead create a child at a caller-chosen index. Remove only takes a child out of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
	[ProtoInclude(302, typeof(BuildingStatus))]
    [ProtoInclude(303, typeof(CurrencyStatus))]
    [ProtoInclude(304, typeof(HeroStatus))]
    [ProtoInclude(305, typeof(MonsterStatus))]
    [ProtoInclude(306, typeof(QuestStatus))]
    [ProtoInclude(307, typeof(RecipeStatus))]
    [ProtoInclude(308, typeof(ZoneStatus))]
    [ProtoInclude(309, typeof(SpawnStatus))]
    [ProtoInclude(310, typeof(DamageUpgradeStatus))]
    [ProtoInclude(311, typeof(WheelStatus))]
    [ProtoInclude(312, typeof(VIPStatus))]
    [ProtoInclude(313, typeof(PushNotificationStatus))]
    [ProtoInclude(314, typeof(TravelingMerchantStatus))]
    [ProtoInclude(315, typeof(GiftingStatus))]
    [ProtoInclude(316, typeof(FTUEStatus))]
    [ProtoInclude(317, typeof(ConversationStatus))]
	public class BaseUserStatus : IUserStatus
	{
		[ProtoMember(1)]
		public int EntityId { get; set; }
		/// <summary>
		/// Add also uses this as the running index counter. Remove does not lower it, so the
		/// indexes of removed children are not handed out again.
		/// </summary>
		[ProtoMember(2)]
		public long Quantity { get; set; }
		[ProtoMember(3)]
		public DateTime StartDate { get; set; }
		[ProtoMember(4)]
		public List<IStatusChild> Children { get; set; }
		
		public BaseUserStatus()
		{
			Children = new List<IStatusChild>();
		}
		
		public List<C> GetChildListCopy<C>() where C : class, IStatusChild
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
		
		public IStatusChild GetChildAtIndex(int index)
		{
			if (Children == null)
				return null;
			
			return Children.FirstOrDefault(x => x.Index == index);
		}
		
		/// <summary>
		/// With createdIfNotExist true and no C at that index, a new C is appended with that index
		/// and linked to this status. Quantity is left unchanged, so a later Add numbers from
		/// Quantity alone. If a child of another type already holds the index, both stay and
		/// GetChildAtIndex keeps returning the first.
		/// </summary>
		public C GetTypedChildAtIndex<C>(int index, bool createdIfNotExist = false) where C : class, IStatusChild, new()
		{
		    var child = GetChildAtIndex(index) as C;
		    if (child == null && createdIfNotExist)
		    {
		        child = new C();
		        child.Index = index;
                child.ParentStatusId = EntityId;
                if (Children == null)
		            Children = new List<IStatusChild>();
                Children.Add(child);
		    }
            return child;
		}

		/// <summary>
		/// Increments before assigning, so on a fresh status with Quantity 0 the first child gets
		/// Index 1 and the second gets Index 2. A null child is ignored and leaves Quantity
		/// unchanged.
		/// </summary>
		public void Add(IStatusChild child)
		{
			if (child == null)
				return;
			
			if (Children == null)
				Children = new List<IStatusChild>();
				
			Quantity++;
			Children.Add(child);
			child.ParentStatusId = EntityId;
			child.Index = Quantity;
		}
		
		public void Remove(IStatusChild child)
		{
			if (child == null)
				return;
			
			if (Children == null)
				return;
			
			if (Children.Contains(child))
			{
				Children.Remove(child);
			}
		}
		
		public bool Contains(IStatusChild child)
		{
			if (child == null || Children == null)
				return false;
				
			return Children.Contains(child);
		}
	}
}
