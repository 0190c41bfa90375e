/// <summary>
/// Describes one stone: ID, stone ID, level, count and an inlay flag.
/// </summary>
public class C_MysteryStoneInfo
{
    public int id;
    public int stoneID;
    public int level;
    public int num;
    public bool isInLay;
}
