namespace BeltaZo.Domain.Services.Slotscraft
{
	using CalvaDex.Shared.Infrastructure.Services;
	using BeltaZo.Domain.Entities.Enums;
	using BeltaZo.Domain.Entities.GameplayData;
	using BeltaZo.Domain.Entities.Monetization;
	using BeltaZo.Domain.Entities.Slotscraft;
	using BeltaZo.Domain.Entities.UserData;
	using BeltaZo.Domain.Services;
	using System;

	/// <summary>
	/// StoreService override for handling additional effects of VIP codes on products and creditspacks alike.
	/// </summary>
	public class SlotscraftStoreService : StoreService
	{
		/// <summary>
		/// Returns zero when any input is missing or the product is unknown, so a bad lookup grants
		/// no credits instead of throwing.
		/// </summary>
		public override int GetCreditsPackageScaledAmount(string productId, Game game, User user, bool isCreditsPack)
		{
			if (String.IsNullOrEmpty(productId) || game == null || game.Monetization == null || user == null)
			{
				return 0;
			}

			MonetizationItem storeItem = game.Monetization.GetStoreItemByProductId(productId);
			if (storeItem == null || storeItem.Packs == null)
			{
				return 0;
			}

			int creditAmount = 0;
			// Sums the credits of every pack in the store item; pack ids that do not resolve are
			// skipped and add nothing.
			foreach (int id in storeItem.Packs)
			{
				MonetizationPack pack = game.Monetization.GetPackItemById(id);
				if (pack != null)
				{
					creditAmount += pack.NumCredits;
				}
			}

			SlotscraftVIPService vipService = ServiceFactory.GetInstance<SlotscraftVIPService>();
			if (vipService != null)
			{
				// The VIP multiplier adds on top of the base amount: with 1000 credits and a value
				// of 0.5 the result is 1500.
				if (vipService.HasAttribute(user, game, VIPAttributeType.ExtraPurchaseMultiplier))
				{
					creditAmount = (int)vipService.GetModifiedAttributeValue(user, game, VIPAttributeType.ExtraPurchaseMultiplier, creditAmount);
				}
			}

			// The daily bonus is added after the VIP multiplier, so VIP ranks never scale it.
			int bonusCredits = this.GetCreditsPackageDailyBonusAmount(productId, game, user, isCreditsPack);
			// There are scenarios where other products can share a productId that
			// would otherwise only have a daily bonus for credit packs; we need to
			// enforce it here.
			if (!isCreditsPack)
				bonusCredits = 0;


			// For a product that is not a credits pack only the scaled pack credits come back.
			return creditAmount + bonusCredits;
		}
	}
}
