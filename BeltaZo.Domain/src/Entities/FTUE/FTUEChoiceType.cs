/*
 * String constants for the lobby choice options; GetList builds a fresh list on each call, with
 * None first.
 */
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.FTUE
  {
  public class FTUEChoiceType
    {
    public const string Slots = "Slots";
    public const string Scratch = "Scratch";
    public const string Featured = "Featured";
    public const string None = "None";

    public static List<string> GetList()
      {
      return new List<string>()
        {
        None,
        Slots,
        Scratch,
        Featured
        };
      }
    }
  }
