namespace BeltaZo.Domain.Entities.Facebook
  {
  /// <summary>
  /// url is the fallback when the app is missing. app_name appears in that message.
  /// </summary>
  public class RefererAppLink
    {
    public string url { get; set; }  // A backup URL that will be used if your app isn't installed. We recommend that you provide a URL and that it is a route that will ensure users get the latest version of your game and have a good experience that lets them start playing quickly.
    public string app_name { get; set; } // The name of your app. This will be used in messaging if Facebook has to convey that the app isn't installed.
    }
  }
