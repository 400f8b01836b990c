/*
 * Container for a list of friends plus the paging link to the next page.
 */
using System;
using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Facebook
  {
  [Serializable]
  public class FacebookFriendArray
    {
    public List<FacebookFriend> data;
    public FacebookPaging paging; 
    }
  }
