/*
 * Empty service type: it holds no state and defines only a parameterless constructor.
 */
namespace BeltaZo.Domain.Services.Slotscraft
{
    public class BattleService
    {
        public BattleService()
        {
        }
    }
}
