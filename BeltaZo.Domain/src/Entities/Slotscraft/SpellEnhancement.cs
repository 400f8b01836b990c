/*
 * Holds the DelayEffect constant, set to 1.
 */
namespace BeltaZo.Domain.Entities.Slotscraft
{
	public class SpellEnhancement
	{
		public const int DelayEffect = 1;
	}
}
