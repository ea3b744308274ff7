/// <summary>
/// Part categories; each value equals the Item.type of that category.
/// </summary>
public enum Category
{
    GPU = 0,
    DRAM = 1,
    MOBO = 2,
    DATA = 3,
    PSU = 4,
    CPU = 5,
    PCCASE = 6,
    BRIDGE = 8,
    AIRCOOLER = 9,
    WATERCOOLER = 10,
    CHASSIS = 11,
    ETHROS = 12
}
