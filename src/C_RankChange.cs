/// <summary>
/// Holds one ranking change: the ranking type, the new rank and the value behind it.
/// </summary>
public class C_RankChange
{
    public int type;
    public int rank;
    public double value;
}
