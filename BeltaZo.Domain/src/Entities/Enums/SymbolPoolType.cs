namespace BeltaZo.Domain.Entities.Enums
{
    /// <summary>
    /// RandomNumber is zero and so is the default pool type.
    /// </summary>
    public enum SymbolPoolType
    {
        RandomNumber,
        Icon,
        // Names the serializer uses for the same values.
        Regular = RandomNumber,
        Elegant = Icon,
        FullPool = RandomNumber,
        ShowedInMachine = Icon
    }
}
