/*
 * Describes a quantity of an item, named by reward type and id, and formats it as one text line.
 */
using System;
using System.Text;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
	[ProtoContract]
	[Serializable]
	public class Ingredient: BaseChildGameItem, IChildGameItem
	{
		[ProtoMember(50)] public RewardType IngredientType { get; set; }
		[ProtoMember(51)] public int IngredientId { get; set; }
		[ProtoMember(52)] public int Quantity { get; set; }


		public string PrintData(Game game)
		{
			var sb = new StringBuilder();

			sb.Append(Quantity + " of " + IngredientType.ToString() + " [#" + IngredientId + "] ");

			if (game != null)
			{
				// The name is appended only if a game is given and the lookup finds the item, e.g.
				// quantity 3 and id 7 otherwise give "3 of <type> [#7] " plus a newline.
				var product = game.Get(IngredientType, IngredientId);

				if (product != null)
				{
					sb.Append(product.Name);
				}

			}

			sb.Append("\n");

			return sb.ToString();
		}
	}
}
