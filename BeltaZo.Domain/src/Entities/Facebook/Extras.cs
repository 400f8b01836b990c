namespace BeltaZo.Domain.Entities.Facebook
  {
  /// <summary>
  /// Holds the fb_ref value sent with the app link.
  /// </summary>
  public class Extras
    {
    public string fb_ref { get; set; }  // Set to: fb_ref: Default
    }
  }
