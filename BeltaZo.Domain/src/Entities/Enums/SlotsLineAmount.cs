/*
 * Line-count options; underlying integers follow declaration order, not the number in each name,
 * so Line100 is 0 and Line105 is 13.
 */
namespace BeltaZo.Domain.Entities.Enums
{
    public enum SlotsLineAmount
    {
        Line100,
        Line95,
        Line90,
        Line85,
        Line80,
        Line75,
        Line70,
        Line65,
        Line60,
        Line55,
        Line50,
        Line40,
        Line30,
        Line105,
        Line110,
        Line115,
        Line120,
        Line125,
        Line130,
        Line135,
        Line140,
        Line145,
        Line150,
        Line180,
        Line190,
        Line200
    }
}
