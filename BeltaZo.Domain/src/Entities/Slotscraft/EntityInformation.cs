/*
 * Groups a game item of type G with the user's status of type U, plus its next, first-rank and
 * max-rank items and a recipe.
 */
namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class EntityInformation<G,U> where G: class, IIndexedGameItem, new() where U: class, IUserStatus, new()
	{
		public G GameItem { get; set; }
		public U UserItem { get; set; }
		public G NextItem { get; set; }
		public G FirstRankItem { get; set; }
		public G MaxRankItem { get; set; }
		public RecipeType NextRecipe { get; set; }
	}
}
