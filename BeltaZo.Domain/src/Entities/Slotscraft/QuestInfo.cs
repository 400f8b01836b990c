/*
 * Pairs a quest type with the user's status for that quest.
 */
namespace BeltaZo.Domain.Entities.Slotscraft
{
  public class QuestInfo
  {
    public QuestType QuestType { get; set; }
    public QuestStatus QuestStatus { get; set; }
  }
}
