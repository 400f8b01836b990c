/*
 * Nests two enums: the kind of chat entry, and the kind of broadcast, with None for no broadcast.
 */
using System;

namespace BeltaZo.Domain.Entities.Chat
  {
  public class ChatEntry
    {
    public enum Type
      {
      Player,
      Broadcast,
      System,
      Moderator
      }
      #region BroadcastType

      public enum BroadcastType
        {
        None,
        UltraWin,
        JackpotWin
        }
      #endregion BroadcastType
    }
  }
