namespace BeltaZo.Domain.Entities.BundleManager
  {
  /// <summary>
  /// 0 to 2 are the serializer's wire numbers; PanSlots follows them.
  /// </summary>
  public enum GameName
    {
    Prod,
    Test,
    Dev,
    PanSlots
    }
  }
