namespace BeltaZo.Domain.Entities.DeepLinks
  {
  /// <summary>
  /// IOS, zero, is the only service the serializer accepts.
  /// </summary>
  public enum DeepLinkService
    {
    IOS
    }
  }
