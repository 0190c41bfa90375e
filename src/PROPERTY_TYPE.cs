/// <summary>
/// Seven property kinds: Null is 0 and the rest run from 1 to 6.
/// </summary>
public enum PROPERTY_TYPE
{
    Null = 0,
    ATK = 1,
    MIG = 2,
    AGI = 3,
    DEF = 4,
    HPorCOM = 5,
    Luck = 6,
}
