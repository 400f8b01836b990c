namespace BeltaZo.Domain.Services.Slotscraft
{
	using System;
	using System.Collections.Generic;
	using BeltaZo.Domain.Entities.Enums;
	using BeltaZo.Domain.Entities.GameplayData;
	using BeltaZo.Domain.Entities.Slotscraft;
	using BeltaZo.Domain.Entities.UserData;
	using BeltaZo.Domain.Services;
	/// <summary>
	/// User data service for Slotscraft
	/// </summary>
	public class SlotscraftUserDataService : UserDataService
	{
		public override void SetupGameSpecificUser(User user, Game game)
		{
			EnsureInit(user, game);
		}

		/// <summary>
		/// Safe to run more than once: each starter item is granted only when the user has none of
		/// it yet.
		/// </summary>
		public override void EnsureInit(User user, Game gameData)
		{
			base.EnsureInit(user, gameData);

			user.EnsureInit(gameData);

			// define a list of items we want to add into EACH MM
			List<UserLocationReward> locationRewardList = new List<UserLocationReward>();
			// LocationId 0 grants the building without placing a local instance; only entries
			// above zero get one.
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Building, RewardItemId = 1, RewardAmount = 1, ZoneTypeId = 1, LocationId = 0 });
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Building, RewardItemId = 19, RewardAmount = 1, ZoneTypeId = 1, LocationId = 1 });
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Building, RewardItemId = 25, RewardAmount = 1, ZoneTypeId = 1, LocationId = 2 });
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Building, RewardItemId = 55, RewardAmount = 1, ZoneTypeId = 1, LocationId = 6 });

			// Heroes carry no zone or location, so they skip the building placement below.
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Hero, RewardItemId = 1, RewardAmount = 1 });
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Hero, RewardItemId = 7, RewardAmount = 1 });
			locationRewardList.Add(new UserLocationReward() { RewardType = RewardType.Hero, RewardItemId = 77, RewardAmount = 1 });

			// make sure the user has at least an initial vip rank
			VIPStatus vipTypeStatus = null;
			if(user.MaxObject<VIPStatus>(gameData) == null)
			{
				vipTypeStatus = user.Get<VIPStatus>(1, true);
			}

			// make sure the user has at least an initial wheel status
			WheelStatus wheelTypeStatus = null;
			// Checks wheel types 1 and 2 and creates whichever one is missing.
			for(int i = 1; i <= 2; i++)
			{
				if(user.MaxObject<WheelStatus>(gameData, i) == null)
				{
					wheelTypeStatus = user.Get<WheelStatus>(i, true);
				}
			}

			// make sure the user has the zone
			ZoneStatus zoneStatus = null;
			if (user.MaxObject<ZoneStatus>(gameData) == null)
			{
				zoneStatus = user.Get<ZoneStatus>(1, true);
			}

			foreach (UserLocationReward locationReward in locationRewardList)
			{
				// An existing status means the item was granted before, so it is left as is.
				IUserStatus itemStatus = user.MaxObject(gameData, locationReward.RewardType, locationReward.RewardItemId);
				if(itemStatus != null)
				{
					continue;
				}

				user.Add(locationReward.RewardType, locationReward.RewardItemId, (long)locationReward.RewardAmount);

				// must re-acquire the item to modify the start date or results will not persist
				IUserStatus itemStatusToUpdate = user.Get(locationReward.RewardType, locationReward.RewardItemId, false);
				if(itemStatusToUpdate == null)
				{
					continue;
				}

				// The start date is set a day back so the item counts as already started when the
				// player first sees it.
				itemStatusToUpdate.StartDate = DateTime.UtcNow.AddDays(-1);

				BuildingStatus buildingStatus = itemStatusToUpdate as BuildingStatus;
				if(buildingStatus != null)
				{
					buildingStatus.StartDate = DateTime.UtcNow.AddDays(-1);

					// if this building is to be localized, make sure it has children > 0
					if(locationReward.LocationId > 0)
					{
						// if the building does not have a local child, add it
						bool hasLocalInstance = false;
						// Looks for an instance already placed at this zone and location so a
						// repeat run does not duplicate it.
						List<BuildingInstance> children = buildingStatus.GetChildListCopy<BuildingInstance>();
						if(children != null)
						{
							foreach(BuildingInstance localInstance in children)
							{
								if(localInstance.ZoneId == locationReward.ZoneTypeId && localInstance.LocationId == locationReward.LocationId)
								{
									hasLocalInstance = true;
									break;
								}
							}
						}

						if(!hasLocalInstance)
						{
							// Start and complete times are in the past so the starter building
							// counts as already built.
							BuildingInstance building = new BuildingInstance()
							{
								ParentStatusId = locationReward.RewardItemId,
								ZoneId = locationReward.ZoneTypeId,
								LocationId = locationReward.LocationId,
								StartTime = DateTime.UtcNow.AddDays(-1),
								CompleteTime = DateTime.UtcNow.AddDays(-1)
							};

							if(buildingStatus.Children == null)
								buildingStatus.Children = new List<IStatusChild>();
							buildingStatus.Children.Add(building);
						}
					}
				}
			}

			user.HeroAppearanceId = 1;
		}
	}
}
