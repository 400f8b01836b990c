/*
 * Definition of a damage element, with named ids 1 to 3 and minimum percentages stored as
 * fractions, such as .05f for five percent.
 */
using ProtoBuf;

namespace BeltaZo.Domain.Entities.Slotscraft
{
    [System.Serializable, ProtoContract]
	public class DamageType : BaseIndexedGameItem, IIndexedGameItem
	{
        public const int Physical = 1;
        public const int Magic = 2;
        public const int True = 3;

        public const float MinResistPercent = .05f;
        public const float MinAttackPercent = .10f;
        public const float MinTrueDamageResistPercent = 1.0f;
    }
}
