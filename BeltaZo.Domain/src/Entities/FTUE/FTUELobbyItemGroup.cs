/*
 * Protobuf-marked subtype of LobbyItemGroup that adds no members.
 */
using ProtoBuf;
using BeltaZo.Domain.Entities.Lobby;

namespace BeltaZo.Domain.Entities.FTUE
  {
  [ProtoContract]
  public class FTUELobbyItemGroup : LobbyItemGroup
    {
    }
  }
