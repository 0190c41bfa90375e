/// <summary>
/// Four SB kinds with implicit values 0 to 3, Null_Type first.
/// </summary>
public enum SB_TYPE
{
    Null_Type,
    Idle_Type,
    Stun_Type,
    Die_Type,
}
