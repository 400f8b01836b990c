/*
 * Describes one reel cell, giving its row, column, reel index and symbol cell, with flags that say
 * how the cell was placed.
 */
using ProtoBuf;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.Enums;

namespace BeltaZo.Domain.Entities.Slots {
 public class SlotsOverlay {
  public int Row;
  public int Column;
  public int ReelIndex;
  public SlotsSymbolCell SymbolCell;
  public bool IsRespinFirstColumn = false;
  public bool IsTransferredCell = false;
  public bool IsInitialCell = false;
  public bool IsBurstCell = false;
 }

}
