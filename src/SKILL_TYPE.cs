/// <summary>
/// Five skill kinds numbered 1 to 5, from Physics to RecoverEnergy.
/// </summary>
public enum SKILL_TYPE
{
    Physics = 1,
    Magic = 2,
    Treat = 3,
    NoDamage = 4,
    RecoverEnergy = 5,
}
