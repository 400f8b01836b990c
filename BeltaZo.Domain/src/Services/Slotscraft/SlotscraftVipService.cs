/*
 * Works out a user's VIP rank, the attribute bonuses of that rank, and rank-ups driven by status
 * points. Rank lookups start from GetUserVIPStatus, which picks the user's highest-ranked status.
 * GetCurrentVipLevel and GetNextVipLevel add a rank-1 status when none exists, so reading can
 * change the user. Attributes are VIPAttribute children of a VIPType, and
 * GetModifiedAttributeValue uses them to scale amounts. AddStatusPoints adds points, maps the
 * total to a rank and calls AddVipRank only when that rank is higher.
 */
namespace BeltaZo.Domain.Services.Slotscraft
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using BeltaZo.Domain.Entities.Enums;
	using BeltaZo.Domain.Entities.GameplayData;
	using BeltaZo.Domain.Entities.Slotscraft;
	using BeltaZo.Domain.Entities.UserData;

	public class SlotscraftVIPService : VIPService
	{
		#region Constants

		/// <summary>
		/// Multiplies the cent count in GetStatusPointsFromPrice, so a price of 5.00 gives 500
		/// points before any VIP multiplier.
		/// </summary>
		private const int StatusPointsPerCent = 1;

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns true when the current rank has any VIPAttribute of this type; through
		/// GetCurrentVipLevel it may first give the user a rank-1 status.
		/// </summary>
		public bool HasAttribute(User user, Game game, VIPAttributeType attributeType)
		{
			if (game == null)
				return false;

			VIPType vipType = GetCurrentVipLevel(user, game);
			if (vipType == null)
				return false;

			List<VIPAttribute> childAttributes = vipType.GetChildListCopy<VIPAttribute>();

			VIPAttribute attribute = childAttributes.FirstOrDefault(x => x.AttributeType == attributeType);
			return attribute != null;
		}

		/// <summary>
		/// Returns the first attribute of this type on the current rank, or null when the rank or
		/// the attribute is missing.
		/// </summary>
		public VIPAttribute GetAttribute(User user, Game game, VIPAttributeType attributeType)
		{
			VIPType vipType = GetCurrentVipLevel(user, game);
			if (vipType == null)
				return null;

			List<VIPAttribute> childAttributes = vipType.GetChildListCopy<VIPAttribute>();

			VIPAttribute attribute = childAttributes.FirstOrDefault(x => x.AttributeType == attributeType);
			return attribute;
		}

		/// <summary>
		/// Returns the raw Value of the first matching attribute, or 0 when the game, rank or
		/// attribute is missing.
		/// </summary>
		public float GetAttributeValue(User user, Game game, VIPAttributeType attributeType)
		{
			if (game == null)
				return 0F;

			VIPType vipType = GetCurrentVipLevel(user, game);
			if (vipType == null)
				return 0F;

			List<VIPAttribute> childAttributes = vipType.GetChildListCopy<VIPAttribute>();

			VIPAttribute attribute = childAttributes.FirstOrDefault(x => x.AttributeType == attributeType);
			return attribute != null ? attribute.Value : 0F;
		}

		/// <summary>
		/// Applies multipliers to an amount.
		/// </summary>
		public float GetModifiedAttributeValue(User user, Game game, VIPAttributeType attributeType, long value)
		{
			// Returned unchanged for attribute types the switch does not list, so those amounts
			// are never scaled.
			long modifiedValue = value;

			VIPType vipType = GetCurrentVipLevel(user, game);
			if(vipType == null)
				return value;

			if (!HasAttribute(user, game, attributeType))
				return value;

			float attributeValue = this.GetAttributeValue(user, game, attributeType);
			switch (attributeType)
			{
				// This multiplier replaces the amount: a value of 200 with an attribute of 1.5
				// gives 300.
				case VIPAttributeType.StatusPointsMultiplier:
					return attributeValue * value;

				// These are bonus fractions added on top: a value of 1000 with an attribute of
				// 0.25 gives 250 + 1000 = 1250. The store scales pack credits this way.
				case VIPAttributeType.ExtraPurchaseMultiplier:
				case VIPAttributeType.ExtraConversionMultiplier:
				case VIPAttributeType.ResourceCollectionMultiplier:
					return (attributeValue * value) + value;
			}

			return modifiedValue;
		}

		public long GetStatusPointsFromPrice(User user, Game game, float price)
		{
			const float pointsPerDollar = 100f;

			// Converts the price to cents: 5.00 gives 500. With a multiplier of 1.5 that is 750
			// points, and the cast on return truncates any fraction.
			float priceInPennies = price * pointsPerDollar;
			float statusPointsMultiplier = 1f;
			// The guard keeps the multiplier at 1 when the rank lacks this attribute, since
			// GetAttributeValue would return 0 and wipe out the points.
			if(this.HasAttribute(user, game, VIPAttributeType.StatusPointsMultiplier))
			{
				statusPointsMultiplier = this.GetAttributeValue(user, game, VIPAttributeType.StatusPointsMultiplier);
			}

			return (long)((priceInPennies * StatusPointsPerCent) * statusPointsMultiplier);
		}

		public void AddStatusPoints(User user, Game game, long statusPoints)
		{
			// If we didn't earn any points it's safe to return and bail early
			if(statusPoints == 0)
				return;

			// Get the user's current vip status
			VIPStatus vipStatus = this.GetUserVIPStatus(user, game);
			if(vipStatus == null)
				return;

			VIPType currentVipRank = game.Get<VIPType>(vipStatus.EntityId);
			if(currentVipRank == null)
				return;

			List<IIndexedGameItem> vipRankings = game.GetList(typeof(VIPType));
			if(vipRankings == null)
				return;

			// Points are stored before the rank check, so they build up even when the rank stays
			// the same.
			long totalPoints = vipStatus.StatusPoints + statusPoints;

			// Update the status points the user already has
			vipStatus.StatusPoints = totalPoints;

			// Get the user's new rank based on the points they have total
			VIPType newVipRank = this.GetVipLevelFromStatusPoints(game, totalPoints);

			// If the user's rank has not changed, simply return
			if( newVipRank.Rank == currentVipRank.Rank ||
				newVipRank.Rank < currentVipRank.Rank)
				return;

			// Reached only when the total reaches a strictly higher rank, so ranks never go down
			// here.
			this.AddVipRank(user, game, newVipRank);
		}

		/// <summary>
		/// Swaps the user's top VIPStatus for one at newRank and then re-reads the status so the
		/// old points can be set on the new entry.
		/// </summary>
		public void AddVipRank(User user, Game game, VIPType newRank)
		{
			// Get the user's current vip status
			VIPStatus vipStatus = this.GetUserVIPStatus(user, game);

			// Stays 0 when the user had no VIP status, so a first rank starts with no points.
			long statusPoints = 0;

			// Remove the old vip rank if it exists
			if(vipStatus != null)
			{
				statusPoints = vipStatus.StatusPoints;
				user.Remove<VIPStatus>(vipStatus.EntityId);
			}

			// Add the new rank
			user.Add<VIPStatus>(newRank.Id);

			// Get the new VIP status
			vipStatus = this.GetUserVIPStatus(user, game);
			if(vipStatus != null)
			{
				vipStatus.StatusPoints = statusPoints;
			}
		}

		/// <summary>
		/// Sorts by required points and keeps the last threshold met. With thresholds 0, 1000 and
		/// 5000, 1200 points give the 1000 rank, and points below every threshold give null.
		/// </summary>
		public VIPType GetVipLevelFromStatusPoints(Game game, long statusPoints)
		{
			List<VIPType> vipRankings = game.GetTypedListCopy<VIPType>();
			vipRankings.Sort((x, y) => x.StatusPointsRequired.CompareTo(y.StatusPointsRequired));

			VIPType vipRanking = null;
			foreach( VIPType rank in vipRankings )
			{
				if(statusPoints >= rank.StatusPointsRequired)
					vipRanking = rank;
			}

			return vipRanking;
		}

		/// <summary>
		/// This overload reads a given rank's attribute as a double by scanning Children directly.
		/// It skips non-attribute children and returns 0 when nothing matches.
		/// </summary>
		public double GetAttributeValue(Game game, VIPType vipType, VIPAttributeType attributeType)
		{
			if(vipType == null)
				return 0;

			foreach (IChildGameItem child in vipType.Children)
			{
				VIPAttribute attribute = child as VIPAttribute;
				if (attribute == null)
					continue;

				if (attribute.AttributeType == attributeType)
					return attribute.Value;
			}

			return 0;
		}

		/// <summary>
		/// Adds a rank-1 VIPStatus to a user who has none, then re-reads it; returns null if the
		/// status or its VIPType still can't be found.
		/// </summary>
		public VIPType GetCurrentVipLevel(User user, Game game)
		{
			VIPStatus vipStatus = this.GetUserVIPStatus(user, game);
			if (vipStatus == null)
			{
				user.Add<VIPStatus>(1);
				vipStatus = this.GetUserVIPStatus(user, game);
			}

			return vipStatus == null ? null : game.Get<VIPType>(vipStatus.EntityId);
		}

		public VIPType GetNextVipLevel(User user, Game game)
		{
			VIPStatus vipStatus = this.GetUserVIPStatus(user, game);
			if (vipStatus == null)
			{
				user.Add<VIPStatus>(1);
				vipStatus = this.GetUserVIPStatus(user, game);
			}

			VIPType currentType = game.Get<VIPType>(vipStatus.EntityId);
			if (currentType == null)
				return null;

			List<IIndexedGameItem> gameItems = game.GetList(typeof (VIPType));
			if (gameItems == null)
				return null;

			// The next level is the VIPType whose Rank is exactly one higher, so the top rank or a
			// gap in ranks gives null.
			IIndexedGameItem indexed = gameItems.Find(x => x.Rank == currentType.Rank + 1);
			return indexed as VIPType;
		}

		/// <summary>
		/// A single status is returned without checking its type. Otherwise this picks the status
		/// whose VIPType has the highest Rank, skipping statuses with no type, and an empty list
		/// gives null.
		/// </summary>
		public VIPStatus GetUserVIPStatus(User user, Game game)
		{
			List<VIPStatus> statusList = user.GetTypedListCopy<VIPStatus>();
			if (statusList == null)
				return null;

			VIPType type = null;
			VIPStatus returnedStatus = null;
			if(statusList.Count == 1)
				return statusList[0];
			else
			{
				for (int i = 0; i < statusList.Count; i++)
				{
					VIPType compare = game.Get<VIPType>(statusList[i].EntityId);
					if (compare == null)
						continue;
					if (type == null)
					{
						type = compare;
						returnedStatus = statusList[i];
					}
					// The strict comparison keeps the earliest status when two share the same
					// Rank.
					if (compare.Rank > type.Rank)
					{
						type = compare;
						returnedStatus = statusList[i];
					}
				}
				return returnedStatus;
			}
		}

		#endregion
	}
}
