using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.FTUE
  {
  public class FTUEStepType
    {
    // ORDER IMPORTANT

    // these are used to check for session, daily, always
    public const string CharmFound = "CharmFound";

    /// <summary>
    /// Declaration order follows the charm flow from map to inventory.
    /// </summary>
    public const string CharmMapOpen = "CharmMapOpen";
    public const string CharmMapGrey = "CharmMapGrey";
    public const string CharmMapChatTitle = "CharmMapChatTitle";

    public const string CharmFoundSecond = "CharmFoundSecond";

    public const string CharmInventoryOpen = "CharmInventoryOpen";
    public const string CharmInventoryCombine = "CharmInventoryCombine";
    public const string CharmInventoryCombineCharm = "CharmInventoryCombineCharm";
    public const string CharmInventoryCharmLevel = "CharmInventoryCharmLevel";
    public const string LobbySelection = "LobbySelection";  // lobby enter at end of scratch, put at end for end session to work with AllItemGroupsForTutorialsCompleted
    public const string ScratchTutorialFull = "ScratchTutorialFull";  // in scratch card
    public const string ScratchAllTutorial = "ScratchAllTutorial";  // in scratch card at start 
    public const string ScratchTutorial = "ScratchTutorial";  // in scratch card - classic no animations
    public const string SlotTutorial = "SlotTutorial";
    public const string ScratchGameRules = "ScratchGameRules";  // in scratch card at start 

    /// <summary>
    /// Callers get this list order, not the declaration order. Here ScratchGameRules comes before
    /// SlotTutorial, and LobbySelection follows every charm step.
    /// </summary>
    public static List<string> GetList()
      {
      return new List<string>
        {
        CharmFound,
        CharmMapOpen,
        CharmMapGrey,
        CharmMapChatTitle,
        CharmFoundSecond,
        CharmInventoryOpen,
        CharmInventoryCombine,
        CharmInventoryCombineCharm,
        CharmInventoryCharmLevel,
        LobbySelection,
        ScratchTutorialFull,
        ScratchAllTutorial,

        ScratchTutorial,
        ScratchGameRules,
        SlotTutorial   // tutorial
        };
      }
    }
  }
