using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.FTUE
  {
  public class FTUELoadType
    {
    public const string FTUEGame = "FTUEGame";  // which game is running at load time
    public const string FTUELobbyGame = "FTUELobbyGame";  // where did they exit the game
    public const string FTUELobbyChoice = "FTUELobbyChoice";  // what choice did they make in lobby selection menu
    public const string FTUELobbyDefault = "FTUELobbyDefault";  // show the default UI check list if there is not step 

    /// <summary>
    /// Returns a fresh list in declaration order on each call.
    /// </summary>
    public static List<string> GetList()
      {
      return new List<string>()
        {
        FTUEGame,
        FTUELobbyGame,
        FTUELobbyChoice,
        FTUELobbyDefault
        };
      }
    }
  }
