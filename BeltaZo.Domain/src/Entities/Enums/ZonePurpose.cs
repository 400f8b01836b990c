namespace BeltaZo.Domain.Entities.Enums
{
   /// <summary>
   /// Lobby is zero and so is the default purpose of a zone.
   /// </summary>
   public enum ZonePurpose
   {
      Lobby,
      Instance,
      DailyInstance,
      // Names the serializer uses for the same values.
      None = Lobby,
      Questing = Instance,
      Farming = DailyInstance
   }
}
