/// <summary>
/// Reports a retinue change: result, ID, level, rank, raise and its delta, and a new rune ability.
/// </summary>
public class C_RetinueChange
{
    public int result;
    public int id;
    public int level;
    public int rank;
    public int raise;
    public int deltaRaise;
    public C_WeaponAbility newRuneAbility;
}
