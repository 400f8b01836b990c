using System;
using ProtoBuf;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Status the user has with a particular quest
  /// </summary>
  [ProtoContract]
  [Serializable]
  public class QuestStatus : BaseUserStatus
  {
    /// <summary>
    /// Despite its name this is a bool that says whether the quest is complete, not a count.
    /// </summary>
    [ProtoMember(50)] public bool TimesCompleted { get; set; } // Whether this quest has been completed
    [ProtoMember(51)] public QuestGroup QuestGroup { get; set; } // What type of quest this is: Story, Daily Etc
    [ProtoMember(52)] public int LocationId { get; set; } // what location id so we can map it onto the map
    [ProtoMember(53)] public bool IsActive { get; set; } // whether this quest is running/active or not
    /// <summary>
    /// Used to travel back after the quest, so keep it from the time of travel.
    /// </summary>
    [ProtoMember(54)] public int ZoneId { get; set; } // the zone this was in prior to being traveled to, so we can travel back after the quest is complete


    #region PUBLIC FUNCTIONS

   
    /// <summary>
    /// Returns whether a particular quest is considered complete or not
    /// </summary>
    public bool IsComplete(Game game)
    {
	    // A quest with no objective statuses is never complete.
	    var objectiveStatuses = GetChildListCopy<ObjectiveStatus>();

	    if (objectiveStatuses == null || objectiveStatuses.Count == 0) return false;

			// For each objective status we have, check the level index and see if the status has
			// fulfilled the current amount needed
	    var qt = game.Get<QuestType>(EntityId);
	    // An unknown quest type checks no objectives and so returns true.
	    if (qt != null)
	    {
		    foreach (var s in objectiveStatuses)
		    {
			    if (s == null) continue;
			    // Each status Index picks its objective by position within the quest type.
			    var qo = qt.GetTypedChildAtIndex<QuestObjective>((int)s.Index);

			    // Statuses that match no objective are skipped and do not block completion.
			    if (qo != null && s.CurrentQuantity < qo.Amount) return false;
		    }
	    }

	    return true;
    }


	  /// <summary>
	  /// A game day starts at 05:00 UTC, so at 03:00 UTC the day began at 05:00 the previous day.
	  /// </summary>
	  public bool StartedToday()
	  {
				// Get if the Quest was started within the current day, where a day begins at 5am UTC
				DateTime startTime;
			  var midNightUTC = DateTime.UtcNow.Date;
				startTime = midNightUTC.AddHours(5);
				if (DateTime.UtcNow < startTime)
				{
					startTime = startTime.AddHours(-24);
				}

				var endTime = startTime.AddHours(24);
				// Both ends are inclusive, so a start at exactly 05:00 counts for two days.
				if (StartDate >= startTime && StartDate <= endTime) return true;

		    return false;
	  }

	  #endregion

  }
}
