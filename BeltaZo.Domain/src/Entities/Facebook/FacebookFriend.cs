/*
 * Protobuf-serializable friend entry with a name, an id, an invite flag and a nested picture
 * holder.
 */
using System;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Facebook
  {
  [Serializable]
  [ProtoContract]
  public class FacebookFriend
    {
    [ProtoMember(1)]
    public string name;
    [ProtoMember(2)]
    public string id;
    [ProtoMember(3)]
    public bool inviteable;
    [ProtoMember(4)]
    public FacebookPictureData picture;

    /// <summary>
    /// Creates both picture and picture.data, so picture.data.url can be read without hitting a
    /// null.
    /// </summary>
    public FacebookFriend()
      {
      this.picture = new FacebookPictureData();
      this.picture.data = new FacebookPicture();
      }

    /// <summary>
    /// Wraps the URL and silhouette flag in a new picture holder.
    /// </summary>
    public FacebookFriend(string name, string id, bool inviteable, string pictureUrl, bool isSilhouette)
      {
      this.name = name;
      this.id = id;
      this.inviteable = inviteable;
      this.picture = new FacebookPictureData(pictureUrl, isSilhouette);
      }
    }
  }
