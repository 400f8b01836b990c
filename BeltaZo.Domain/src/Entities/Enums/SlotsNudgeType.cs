/*
 * Nudge kinds; None is zero, so it is the default value for unset fields.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsNudgeType
    {
        None,
        Default,
        Steps,
        Rocket,
        Flames,
        Nudge5,
        Nudge6,
        Nudge7,
        Nudge8,
        Nudge9
    }
}
