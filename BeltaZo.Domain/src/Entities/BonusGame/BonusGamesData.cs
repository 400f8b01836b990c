/*
 * Holds one bonus game's settings as protobuf data: per-stage integers written as space-separated
 * strings, and one flat list of rewards, each tagged with a stage number. The stage count comes
 * from that list, because GetMaxStage counts the consecutive rewarded stages from 1. Every
 * per-stage getter returns its default for stages beyond that count, so the settings only take
 * effect once Rewards is filled. Reward queries filter the shared Rewards list by stage or by type
 * and return a new list, which is empty when Rewards is null.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Services;

namespace BeltaZo.Domain.Entities.BonusGame
  {
  [Serializable]
  [ProtoContract]
  public class BonusGamesData
    {
    public const int MaxStage = 20;     // BonusGameStages options
    public const int GlobalVariableStage = 1000;  // Variable data can be data from all stages.
    public const int GlobalRewardStage = 2000;
    public const int GlobalAlwaysRewardStage = 3000; // rewards and variables from this stage apply to all stages.
    public const int StageExtraRewardsOffset = 100;

    /// <summary>
    /// Repeats the six-space indent the given number of times; zero or a negative count gives an
    /// empty string.
    /// </summary>
    public static string AddSpaces( int times )
      {
      string result = "";
      for(int i = 0; i < times; i++)
        {
        result += spaces;
        }
      return result;
      }

    private const string spaces = "      ";
    public const string Dashes = " ---- ";

    #region Defining_Elements
    [ProtoMember(1)]
    public int Id { get; set; }
    [ProtoMember(2)]
    public string Name { get; set; }
    [ProtoMember(3)]
    public string PrefabName { get; set; }
    /// <summary>
    /// MaxWhammy through MaxNonCreditRewards hold one integer per stage, separated by single
    /// spaces; for example, "2 4 6" gives 4 for stage 2.
    /// </summary>
    [ProtoMember(4)]
    public string MaxWhammy { get; set; }
    [ProtoMember(5)]
    public string MaxSelect { get; set; }
    [ProtoMember(6)]
    public string MinFillSize { get; set; }
    [ProtoMember(7)]
    public string MaxFillSize { get; set; }
    [ProtoMember(8)]
    public string MaxNonCreditRewards { get; set; }
    [ProtoMember(9)]
    public float NonCreditRewardChance { get; set; }
    [ProtoMember(10)]
    public List<BonusGamesReward> Rewards { get; set; }
    #endregion

    /// <summary>
    /// The default and the floor are both 3, so the result is never below 3.
    /// </summary>
    public int GetMinFillSize( int stage )
      {
      return GetDataValue(MinFillSize, stage, 3, 3);
      }
    public int GetMaxWhammy( int stage )
      {
      return GetDataValue( MaxWhammy, stage, 0, 0 );
      }

    /// <summary>
    /// Falls back to 1 when there is no value, but a parsed 0 is kept because the floor is 0.
    /// </summary>
    public int GetMaxSelect( int stage )
      {
      return GetDataValue( MaxSelect, stage, 1, 0 );
      }

    public int GetMaxFillSize( int stage )
      {
      return GetDataValue(MaxFillSize, stage, 10, 3);
      }
    public int GetMaxNonCreditRewards( int stage )
      {
      return GetDataValue(MaxNonCreditRewards, stage, 1, 1);
      }

    /// <summary>
    /// Returns defaultValue when stage is outside 1..GetMaxStage() or has no token. Otherwise it
    /// parses the token at index stage-1 and raises it to minValue. TryParse writes 0 on failure,
    /// so a non-numeric token, or an empty one from two adjacent spaces, yields minValue rather
    /// than the default. Example: MinFillSize "4 5 2" at stage 3, with rewards on stages 1 to 3,
    /// reads "2" and raises it to 3.
    /// </summary>
    private int GetDataValue( string data, int stage, int defaultValue, int minValue )
      {
      int maxStage = GetMaxStage();
      if(stage < 1 || stage > maxStage)
        return defaultValue;

      if(string.IsNullOrEmpty(data))
        return defaultValue;

      string[] datas = data.Split( new char[] { ' ' } );
      if(datas == null || stage > datas.Length )
        return defaultValue;

      int result = defaultValue;
      Int32.TryParse( datas[stage - 1], out result );
      if(result < minValue)
        result = minValue;

      return result;
      }
    /// <summary>
    /// Matches Stage exactly, so rewards tagged with a global stage value are returned only when
    /// that value is passed.
    /// </summary>
    public List<BonusGamesReward> GetStageRewards( int stage )
      {
      List<BonusGamesReward> result = new List<BonusGamesReward>();
      if(Rewards == null)
        return result;

      foreach(var reward in Rewards)
        {
        if(reward.Stage == stage)
          result.Add(reward);
        }
      return result;
      }

    /// <summary>
    /// True only for stages 1 to 19 that hold at least one ExtraSquaresLose reward.
    /// </summary>
    public bool AvoidLossToContinue( int stage )
      {
      if(stage < 1 || stage >= MaxStage)
        return false;

      List<BonusGamesReward> rewards = GetStageRewards(stage);
      if(rewards == null || rewards.Count < 1)
        return false;

      foreach(var reward in rewards)
        {
        if(reward.RewardType == RewardType.ExtraSquaresLose)
          return true;
        }
      return false;
      }

    /// <summary>
    /// Stops at the first stage with no rewards, so rewards on stages 1, 2 and 4 give 2. The loop
    /// ends before MaxStage, capping the result at 19, and rewards on global stages never count.
    /// </summary>
    public int GetMaxStage()
      {
      if(Rewards == null || Rewards.Count < 1)
        return 0;

      for(int stageNum = 1; stageNum < MaxStage; stageNum++)
        {
        var result = GetStageRewards(stageNum);
        if(result == null || result.Count < 1 )
          return ( stageNum - 1 );
        }
      return ( MaxStage - 1 );
      }

    /// <summary>
    /// A null includes array accepts every type and a null excludes array rejects none; the
    /// original order is kept.
    /// </summary>
    public List<BonusGamesReward> GetRewardsIncludingExcluding( RewardType[] includes, RewardType[] excludes )
      {
      List<BonusGamesReward> result = new List<BonusGamesReward>();
      if (Rewards == null)
        return result;

      foreach(var reward in Rewards )
        {
        if(includes != null && !includes.Contains(reward.RewardType))
          continue;
        if(excludes != null && excludes.Contains(reward.RewardType))
          continue;
        result.Add(reward);
        }
      return result;
      }

    public List<BonusGamesReward> GetCreditRewards()
      {
      return GetRewardsIncludingExcluding(new RewardType[] { RewardType.Credits }, null);
      }

    public List<BonusGamesReward> GetNonCreditRewards()
      {
      return GetRewardsIncludingExcluding(null, new RewardType[] { RewardType.Credits });
      }

    /// <summary>
    /// Leaves out every type that BonusGameService.GetTypesToAlwaysCheck returns.
    /// </summary>
    public List<BonusGamesReward> GetRepeatableRewards()
      {
      return GetRewardsIncludingExcluding(null, BonusGameService.GetTypesToAlwaysCheck());
      }

    public bool IsRegularReward( RewardType rtype )
      {
      return ( rtype == RewardType.Credits || rtype == RewardType.Charm || rtype == RewardType.CollectionSetItem);
      }

    /// <summary>
    /// Writes one header line with all settings, then a "Rewards:" line and one six-space-indented
    /// line per reward.
    /// </summary>
    public string PrintData()
      {
      StringBuilder sb = new StringBuilder();

      sb.Append("[#" + Id + "]: " + Name);
      sb.Append(" Prefab: " + PrefabName);
      sb.Append(" MaxWhammy: " + MaxWhammy);
      sb.Append(" MaxSelect: " + MaxSelect);
      sb.Append(" MinFillSize: " + MinFillSize);
      sb.Append(" MaxFillSize: " + MaxFillSize);
      sb.Append(" MaxNonCredit: " + MaxNonCreditRewards);
      sb.Append(" NonCreditChance: " + NonCreditRewardChance);

      sb.Append("\nRewards:\n");
      if(Rewards != null)
        {
        foreach(var reward in Rewards)
          {
          sb.Append(AddSpaces(1) + reward.PrintData() + "\n");
          }
        }
      return sb.ToString();
      }
    }
  }
