// Represents a Facebook App Link. see http://applinks.org/documentation/ for more info.
namespace BeltaZo.Domain.Entities.Facebook
  {
  /// <summary>
  /// Property names stay snake_case, matching the App Link keys by name. Renaming them changes any
  /// name-based serialized form.
  /// </summary>
  public class FacebookAppLink
    {
    public string target_url { get; set; }  // The URL that should open in your app after a user chooses to play a game.
    public Extras extras { get; set; }  // Set to: fb_ref: Default 
    public RefererAppLink referer_app_link { get; set; }
    }
  }
