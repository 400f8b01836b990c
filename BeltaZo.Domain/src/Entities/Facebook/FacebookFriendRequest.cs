/*
 * Serializable shapes for a friend list response: the friends, the paging link, and a summary
 * carrying a total count.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Facebook
  {
  [Serializable]
  public class FacebookFriendRequest
    {
    public List<FacebookFriend> data { get; set; }
    public FacebookPaging paging { get; set; }
    public FacebookFriendRequestSummary summary { get; set; }
    }

    [Serializable]
    public class FacebookFriendRequestSummary
    {
    public int total_count { get; set; }
    }
  }
