namespace BeltaZo.Domain.Entities.DeepLinks
  {
  /// <summary>
  /// 0 to 3 are the serializer's wire numbers; GiveReward follows them. Deep links carry
  /// the number, as in "activityType=2;activityData=15".
  /// </summary>
  public enum DeepLinkActivity
    {
    Store,
    Vip,
    Slots,
    Chest,
    GiveReward
    }
  }
