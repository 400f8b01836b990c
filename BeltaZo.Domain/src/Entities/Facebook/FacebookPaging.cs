using System;

namespace BeltaZo.Domain.Entities.Facebook
  {
  /// <summary>
  /// next carries an access_token, so treat it as a credential when logging or storing it.
  /// </summary>
  [Serializable]
  public class FacebookPaging
    {
    //the next field is in the form of a Graph API paging URL including access_token, limit and offset parameters
    public string next { get; set; }
    }
  }
