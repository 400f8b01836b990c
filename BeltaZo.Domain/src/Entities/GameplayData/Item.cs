/*
 * Serializable item record whose perks can be looked up by type. The protobuf tags on its fields
 * fix the wire layout, so renumbering them breaks reading data already saved.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace BeltaZo.Domain.Entities.GameplayData {

	[Serializable]
	[ProtoContract]
	public class Item {
		[ProtoMember(1)] public string m_Name; //title of tower/charm
		[ProtoMember(2)] public string m_Description;
		[ProtoMember(3)] public int m_Level;
		[ProtoMember(4)] public int m_PlayerLevelToUnlockCharm;
		[ProtoMember(5)] public List<Perk> m_Perks; //charm perks
		[ProtoMember(6)] public DateTime m_timeAdded; //for filtering age
		[ProtoMember(7)] public string m_DisplayPrefab;
		[ProtoMember(8)] public string m_ScratchPrefab;
		[ProtoMember(9)] public string m_2dDisplayPrefab;
		[ProtoMember(10)] public string m_CardLootPrefab;

		/// <summary>
		/// Passing false leaves every field at its default, like the parameterless constructor.
		/// </summary>
		public Item(bool init) {
			if (init) {
				Initialize();
			}
		}

        public Item() {
            
        }

        public void Initialize() {
			m_Name = "Unnamed";
			m_Description = "Description";
			m_Perks = new List<Perk>();
			m_timeAdded = DateTime.UtcNow;
			m_PlayerLevelToUnlockCharm = -1;
		}

		/// <summary>
		/// Returns the first perk whose type matches, or null. It needs m_Perks to be set, and only
		/// Initialize sets it here.
		/// </summary>
		public Perk GetPerkByType(Perk.PerkType type) {
			foreach (Perk p in m_Perks) {
				if (p.m_Type == type) {
					return p;
				}
			}

			return null;
		}

	}
}
