/// <summary>
/// Gives a retinue's ID and level with its experience as a double.
/// </summary>
public class C_RetinueExpInfo
{
    public int retinueID;
    public int level;
    public double exp;
}
