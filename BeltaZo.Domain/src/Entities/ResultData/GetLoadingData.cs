/*
 * Loading result that bundles FTUE load flows, lobby groups, featured items, FTUE lobby groups and
 * a map from database id to slot version.
 */
using System.Collections.Generic;
using ProtoBuf;

using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.FTUE;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Lobby;
using BeltaZo.Domain.Entities.ProgJackpot;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.ResultData
{

	[ProtoContract]
	public class GetLoadingData
	{
		[ProtoMember(1)]
		public List<FTUELoadFlow> FTUELoadData;

		[ProtoMember(2)]
		public List<LobbyItemGroup> LobbyItemGroups;

		[ProtoMember(3)]
		public List<FeaturedLobbyItem> FeaturedLobbyItems;

		[ProtoMember(4)]
		public List<LobbyItemGroup> FTUELobbyItemGroups;

		/// <summary>
		/// Both keys and values are ints, and these lists and the map start null unless they are
		/// filled.
		/// </summary>
		[ProtoMember(5)]
		public Dictionary<int, int> DatabaseIdToSlotVersion;
	}
}
