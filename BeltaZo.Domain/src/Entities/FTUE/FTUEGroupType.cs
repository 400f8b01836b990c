/*
 * String constants naming the tutorial step groups, with None for no group; GetList returns all
 * six in a new list.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.FTUE
  {
  public class FTUEGroupType
    {
    public const string None = "None";
    public const string CharmMap = "CharmMap";
    public const string CharmCombine = "CharmCombine";
    public const string ScratchTutorialFull = "ScratchTutorialFull";
    public const string ScratchTutorialClassic = "ScratchTutorialClassic";
    public const string ScratchGameRules = "ScratchGameRules";

    /// <summary>
    /// Builds a new list on each call, so a caller can change it without affecting other callers.
    /// </summary>
    public static List<string> GetList()
      {
      return new List<string>()
        {
        None,
        CharmMap,
        CharmCombine,
        ScratchTutorialFull,
        ScratchTutorialClassic,
        ScratchGameRules
        };
      }
    }
  }
