/*
 * Two protobuf types for a profile picture: a holder whose data field wraps the URL and silhouette
 * flag.
 */
using System;

using ProtoBuf;

namespace BeltaZo.Domain.Entities.Facebook
  {
  [Serializable]
  [ProtoContract]
  public class FacebookPictureData
    {
    [ProtoMember(1)]
    public FacebookPicture data;

    public FacebookPictureData(string pictureUrl, bool isSilhouette)
      {
      this.data = new FacebookPicture(pictureUrl, isSilhouette);
      }

    /// <summary>
    /// Still creates an empty picture, so data is not null right after construction.
    /// </summary>
    public FacebookPictureData()
      {
      this.data = new FacebookPicture();
      }
    }

  [Serializable]
  [ProtoContract]
  public class FacebookPicture
    {
    [ProtoMember(1)]
    public bool is_silhouette;
    [ProtoMember(2)]
    public string url;

    public FacebookPicture(string pictureUrl, bool isSilhouette)
      {
      url = pictureUrl;
      is_silhouette = isSilhouette;
      }

    /// <summary>
    /// Leaves url null and is_silhouette false.
    /// </summary>
    public FacebookPicture()
      {
      }
    }
  }
