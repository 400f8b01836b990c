using System.Collections.Generic;
using ProtoBuf;
using BeltaZo.Domain.Entities.Lobby;

/// <summary>
/// In the global namespace: the serializer (key 54) names it without a namespace, unlike every
/// other type it knows.
/// </summary>
[ProtoContract]
public class FTUELobbySelection
  {
  [ProtoMember(1)]
  public List<LobbyItemGroup> LobbyItemGroupsList { get; set; }
  }
