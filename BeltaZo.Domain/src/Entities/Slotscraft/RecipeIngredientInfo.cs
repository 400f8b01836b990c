using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	/// <summary>
	/// Tracks how much of one ingredient the user has and how much is needed.
	/// </summary>
	public class RecipeIngredientInfo
	{
		public Ingredient IngredientType;
		public long CurrentQuantity;
		public long NeededQuantity;

		/// <summary>
		/// At least the needed amount passes: 5 of 5 is enough, 4 of 5 is not.
		/// </summary>
		public bool HasNeededAmount()
		{
			return CurrentQuantity >= NeededQuantity;
		}

		/// <summary>
		/// Sets CurrentQuantity to the quantity of this ingredient that the user currently owns
		/// </summary>
		public void UpdateCurrentQuantity(User user)
		{
			if (user == null) return;

			// IngredientType must be set; a default instance with no ingredient fails here.
			long itemCount = user.Quantity(IngredientType.IngredientType, IngredientType.IngredientId);

			CurrentQuantity = itemCount;
		}
	}	
}
