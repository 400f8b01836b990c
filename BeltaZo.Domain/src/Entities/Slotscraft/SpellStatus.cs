/*
 * An empty class with no members or serialization attributes.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    public class SpellStatus
    {
    }
}
