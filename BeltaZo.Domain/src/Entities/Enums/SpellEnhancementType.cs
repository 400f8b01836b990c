namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Spell-only bits in BaseSpell.Enhancement, passed as they are to BaseSpell.HasEnhancement.
   /// That field is copied onto the symbol made from a spell, so these bits sit far above the
   /// SlotsEnhancement and Enhancement bits and never read as a symbol enhancement.
   /// </summary>
   public static class SpellEnhancementType
   {
      public const int AutoCast    = 1 << 24;
      public const int NoOverwrite = 1 << 25;
   }
}
