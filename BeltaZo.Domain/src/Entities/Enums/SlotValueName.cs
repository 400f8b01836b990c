namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Ids of special slot symbols whose Extra holds a value. Special symbol ids start at
   /// SlotsService.SpecialSymbolStart (2000); 2004 is the first one not taken there.
   /// </summary>
   public enum SlotValueName
   {
      SpawnSymbol1 = 2004
   }
}
