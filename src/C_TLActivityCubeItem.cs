/// <summary>
/// Describes a cube item: ID, VIP level needed, consume, shown lowest, highest, and string start
/// and end times.
/// </summary>
public class C_TLActivityCubeItem
{
    public int id;
    public int VIPLevelNeeded;
    public int consume;
    public int showLowest;
    public int highest;
    public string startTime;
    public string endTime;
}
