using BeltaZo.Domain.Entities.Slots;

namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Spell enhancement bits, tested with BaseSpell.HasEnhancement. A spell's bits are copied
   /// onto the symbol made from it, so each bit is the SlotsEnhancement bit of the same name.
   /// </summary>
   public enum Enhancement
   {
      Nudging = SlotsEnhancement.Nudging,
      Expanding = SlotsEnhancement.Expanding,
      Burst = SlotsEnhancement.Burst
   }
}
