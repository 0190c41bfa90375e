/// <summary>
/// Holds a level, a total mine count and today's mine count.
/// </summary>
public class C_MineInfo
{
    public int level;
    public int mineTimes;
    public int todayMineTimes;
}
