namespace BeltaZo.Domain.Entities.Enums
{
    /// <summary>
    /// RandomNumber is zero and so is the default pool type.
    /// </summary>
    public enum SymbolPoolType
    {
        RandomNumber,
        Icon
    }
}
