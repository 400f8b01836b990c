/*
 * Plain data record linking a numeric id and a product id to a cost.
 */
namespace BeltaZo.Domain.Entities.GameplayData
{
	public class MonetizationPackageData
	{
		public int Id { get; set; }
		public string ProductId { get; set; }
		public double Cost { get; set; }
	}
}
