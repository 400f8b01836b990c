using System.Collections.Generic;

namespace BeltaZo.Domain.Entities.Slotscraft
{
  /// <summary>
  /// Retrieved from the server any time a user is created or logs in
  /// </summary>
  public class QuestData
  {
    /// <summary>
    /// List of quests in the database that are not random pool
    /// </summary>
    public List<QuestType> AlwaysAvailableList { get; set; }

    /// <summary>
    /// List of quests in the database that are considered random pool
    /// </summary>
    public List<QuestType> RandomPool { get; set; }

    #region PUBLIC FUNCTIONS
    
    /// <summary>
    /// Both lists start empty, so a response with no quests gives empty lists, not null.
    /// </summary>
    public QuestData()
    {
      AlwaysAvailableList = new List<QuestType>();
      RandomPool = new List<QuestType>();
    }
    #endregion
  }
}
