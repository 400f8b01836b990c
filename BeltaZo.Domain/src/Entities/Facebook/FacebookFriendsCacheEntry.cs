/*
 * Entity that stores a list of friends under an Id with a backup timestamp.
 */
using System;
using System.Collections.Generic;

using CalvaDex.Shared.Infrastructure.Entities.Interfaces;

namespace BeltaZo.Domain.Entities.Facebook
  {
  [Serializable]
  public class FacebookFriendsCacheEntry : IEntity
    {
    public string Id { get; set; }
    public DateTime LastBackupDate { get; set; }
    public List<FacebookFriend> FacebookFriends { get; set; }
    }
  }
