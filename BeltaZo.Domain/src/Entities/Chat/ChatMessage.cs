using ProtoBuf;
using BeltaZo.Domain.Services;
using System;

namespace BeltaZo.Domain.Entities.Chat
  {
  [Serializable]
  public class ChatMessage
    {
    public string Id { get; set; }
    public ChatUser User { get; set; }
    public string msg { get; set; }  // need lowercase to be backwards compatible -- it has to match the property name sent to Photon
    /// <summary>
    /// Defaults are Player and None, the first members of each enum.
    /// </summary>
    public ChatEntry.Type EntryType { get; set; }
    public ChatEntry.BroadcastType BroadcastType { get; set; }
    }

  [Serializable]
  public class ChatUser
    {
    public string Nickname { get; set; }
    public int TitleId { get; set; }
    public string Level { get; set; }
    public string CharmSprite { get; set; }
    }
  }
