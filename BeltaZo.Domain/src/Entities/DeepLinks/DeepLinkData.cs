/*
 * Parses a deep link string into an activity kind plus either a reward ticket id or a numeric
 * activity id, all stored as protobuf fields.
 */
using System;
using ProtoBuf;
using CalvaDex.Shared.Infrastructure.Services;
using BeltaZo.Domain.Services;
using BeltaZo.Domain.Entities.Log;

namespace BeltaZo.Domain.Entities.DeepLinks
  {
  [Serializable]
  [ProtoContract]
  public class DeepLinkData
    {
    [ProtoMember(1)]
    public DeepLinkActivity Activity { get; set; }

    [ProtoMember(2)]
    public string RewardTicketUniqueId { get; set; }

    [ProtoMember(3)]
    public int DeepLinkActivityId { get; set; }

    [ProtoMember(4)]
    public DeepLinkService Service { get; set; }

    /// <summary>
    /// Expects exactly two ';'-separated parts; any other count leaves the fields unchanged. For
    /// example, "activityType=3;activityData=15" sets Activity to 3 and, unless that is GiveReward,
    /// DeepLinkActivityId to 15. Splitting on the key text strips the prefix. A part with no value
    /// leaves an empty array, so indexing it throws, and so does Int32.Parse on non-numeric text.
    /// </summary>
    public void InitDeepLinkData( string linkData )
      {
      ServiceFactory.GetInstance<ILogService>().Log( "InitDeepLinkData: " + linkData, LogLevel.Error );
      string[] linkDatas = linkData.Split( new char[] {';'} );
      if(linkDatas.Length == 2)
        {
        string[] activityType = linkDatas[0].Split( new string[] {"activityType="}, StringSplitOptions.RemoveEmptyEntries );
        string[] activityData = linkDatas[1].Split( new string[] {"activityData="}, StringSplitOptions.RemoveEmptyEntries );

        Activity = (DeepLinkActivity)Int32.Parse( activityType[0] );
        if( Activity == DeepLinkActivity.GiveReward )
          {
          RewardTicketUniqueId = activityData[0];
          }
        else
          {
          DeepLinkActivityId = Int32.Parse( activityData[0] );
          }
        }
      }
    }
  }
