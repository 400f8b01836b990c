/*
 * Keeps a protobuf-serialized list of charms and looks charms up by id. It finds the perk that
 * changes from a charm to its next charm. It also filters the list to level-1 charms, or to VIP
 * charms at the player's VIP level when that level is above 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.GameplayData
{
	[ProtoContract]
	[Serializable]
	public class Charms
	{
		[ProtoMember(1)]
		public List<Charm> CharmsList;
		
		/// <summary>
		/// Passing true starts an empty list. The parameterless constructor leaves CharmsList null,
		/// so call Initialize or deserialize before any lookup.
		/// </summary>
		public Charms(bool init)
		{
			if (init)
			{
				Initialize();
			}
		}

		public Charms()
		{
		}
		
		public void Initialize()
		{
			CharmsList = new List<Charm>();
		}

		public Perk GetNextStatImproving(int coinID)
		{
			Charm charm = GetCoinByID(coinID);
			if (charm == null)
			{
				return null;
			}
			Charm nextCharm = GetCoinByID(charm.NextCharmId);
			if (nextCharm == null)
			{
				return null;
			}
			// Starting at 1 skips the first perk. The successor's perk is returned for the first
			// type whose value or weight differs.
			for (int index = 1; index < charm.CharmItem.m_Perks.Count; index++)
			{
				Perk perkByType = nextCharm.CharmItem.GetPerkByType(charm.CharmItem.m_Perks[index].m_Type);
				if (perkByType != null)
				{
					if (perkByType.m_Value != charm.CharmItem.m_Perks[index].m_Value)
					{
						return perkByType;
					}
					if (perkByType.m_PerkWeight != charm.CharmItem.m_Perks[index].m_PerkWeight)
					{
						return perkByType;
					}
				}
			}
			return null;
		}

		public int GetCoinIndex(int coinID)
		{
			for (int index = 0; index < CharmsList.Count; index++)
			{
				Charm charm = CharmsList[index];
				if (charm.CharmId == coinID)
				{
					return index;
				}
			}
			// With duplicate ids, the first match wins. -1 means no match.
			return -1;
		}

		public Charm GetCoinByID(int coinID)
		{
			foreach (Charm item in CharmsList)
			{
				if (item.CharmId == coinID)
				{
					return item;
				}
			}
			return null;
		}
    
		public List<Charm> GetUniqueCharms(int playerVipLevel)
		{
			if (CharmsList == null) return null;
			var list = new List<Charm>();
			for (int index = 0; index < CharmsList.Count; index++)
			{
				if (index >= CharmsList.Count)
				{
					break;
				}
				if (CharmsList[index] == null)
				{
					continue;
				}
				// Example: at VIP level 3, VIP charms are kept only at level 3 and other charms
				// only at level 1.
				if (playerVipLevel > 1 && CharmsList[index].CharmType == CharmType.VIP)
				{
					if (CharmsList[index].CharmItem.m_Level == playerVipLevel)
						list.Add(CharmsList[index]);
				}
				else
				{
					if (CharmsList[index].CharmItem.m_Level == 1)
						list.Add(CharmsList[index]);
				}
			}
			// Null, not an empty list, signals no match.
			if (list.Count == 0) return null;
			return list;
		}
	}
}
