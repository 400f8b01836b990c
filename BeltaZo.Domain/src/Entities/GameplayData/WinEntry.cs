/*
 * Describes one win or reward event: its kind, its origin, the card type and its reward entries.
 * It also keeps two user snapshots and optional jackpot wheel data. IgnoreScratchFrenzySummary is
 * derived from WinType alone.
 */
using System;
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.GameplayData
  {
  [Serializable]
  public class WinEntry 
    {
    /// <summary>
    /// The explicit values fix each kind's integer, which a serializer writes for the field.
    /// </summary>
    public enum WinTypes
      {
      Unknown = -1,
      CardWin = 0,
      BigWin = 1,
      MegaWin = 2,
      UltraWin = 3,
      Jackpot = 4,
      CharmWin = 5,
      CharmPieceWin = 6,
      ChestWin = 7,
      MiniGameWin = 8,
      LevelUp = 9,
      MysteryBox = 10,
      VIPLevelUp = 11,
      DailyBonusIncrease = 12,
      RecipeIngredient = 13,
      Credits = 14,
      Pack = 15,
      PromoMysteryBox = 16,
      CreditsReceived = 17,
      BetTierUnlocked = 18,
      PackCredits = 19,
      QuickSaleRewards = 20,
      ProgressiveJackpot = 21,
      SlotsSpinWheel = 22,
      CollectionSetItem = 23,
      CollectionSetComplete = 24,
      LobbyUnlock = 25,
      ExtraScratchFrenzy = 26,
      CardUnlock = 27,
      SlotUnlock = 28,
      LobbyItemUnlock = 29
      }

    public enum WinEntryOrigin
      {
      None = 0,
      Perk = 1,
      CardLoot = 2,
      BonusSpot = 3,
      PrizeWheel = 4,
      SlotsCoin = 5,
      }
    /// <summary>
    /// Starts as Unknown (-1), so an entry whose kind was never set can be told apart.
    /// </summary>
    public WinTypes WinType = WinTypes.Unknown;
    public BeltaZo.Domain.Entities.Enums.CardTypes CardType;
    /// <summary>
    /// True for big, mega, ultra, jackpot, progressive jackpot, mini game, mystery box, chest, pack
    /// and spin wheel wins. Every other kind, including Unknown and CardWin, gives false.
    /// </summary>
    public bool IgnoreScratchFrenzySummary
      {
      get
        {
        if(WinType == WinTypes.BigWin ||
           WinType == WinTypes.UltraWin || 
           WinType == WinTypes.MegaWin ||
           WinType == WinTypes.Jackpot ||
           WinType == WinTypes.MiniGameWin ||
           WinType == WinTypes.MysteryBox ||
           WinType == WinTypes.ChestWin ||
           WinType == WinTypes.Pack ||
           WinType == WinTypes.SlotsSpinWheel ||
           WinType == WinTypes.ProgressiveJackpot)
          return true;
        return false;
        }
      }
    public RewardEntry RewardEntry;
    public UserMomento PriorMomento;
    public UserMomento UserMomento;
    /// <summary>
    /// The enum's zero value, which is None.
    /// </summary>
    public WinEntryOrigin Origin = new WinEntryOrigin();
    public bool IsScratchFrenzy = false;
    public List<BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry> JackpotWheelEntries;
    public BeltaZo.Domain.Entities.ProgJackpot.JackpotWheelRewardEntry JackpotWheelReward = null;
    public RewardEntry MainEntry;
    }
  }
