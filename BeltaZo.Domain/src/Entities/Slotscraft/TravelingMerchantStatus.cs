using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Status the user has with the marketplace
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class TravelingMerchantStatus : BaseUserStatus
  {
	  /// <summary>
	  /// The currency this merchant takes from the player.
	  /// </summary>
	  [ProtoMember(50)] public int StartCurrencyId { get; set; }
		[ProtoMember(51)] public long StartCurrencyQuantity { get; set; } // Quantity of this merchants given currency
		[ProtoMember(52)] public int EndCurrencyId { get; set; } // Type of currency players get in return for selling to this guy
    /// <summary>
    /// How many purchases have been made from this merchant.
    /// </summary>
    [ProtoMember(53)] public int PurchaseTimes { get; set; }
    [ProtoMember(54)] public int NumNeeded { get; set; } // Num currency you need to buy before you get one of the other currency	
  }
}
