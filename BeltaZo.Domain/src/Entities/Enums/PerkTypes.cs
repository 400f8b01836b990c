namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Same numbers as the Perk.PerkType members of the same name, since CharmPerkMetaData
   /// keeps the int value.
   /// </summary>
   public enum PerkTypes
   {
      AdditiveExperienceBonus = 4,
      CharmPiece = 6,
      Charm = 12,
      MultiplierExperience = 14
   }
}
