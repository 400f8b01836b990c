/*
 * Lobby item kinds with seven distinct values and seven aliases sharing them; Button is the same
 * value as None, so any check for None also matches Button.
 */
namespace BeltaZo.Domain.Entities.Lobby
{
    public enum LobbyItemType
    {
        None,
        ScratchCard,
        SlotMachine,
        ComingSoonScratchCard,
        ComingSoonSlotMachine, 
        FeaturedItem,
        ZoneLocation,
        // Names the serializer uses for the same values.
        Button = None,
        ProgJackpot = ScratchCard,
        MoneyRoad = SlotMachine,
        BlackjackTournament = ComingSoonScratchCard,
        CardRace = ComingSoonSlotMachine,
        NoAction = FeaturedItem,
        VoteOption = ZoneLocation
    }
}
