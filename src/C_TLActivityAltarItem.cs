/// <summary>
/// Describes an altar item: ID, begin and end times as longs, and a claimed flag.
/// </summary>
public class C_TLActivityAltarItem
{
    public int id;
    public long beginTime;
    public long endTime;
    public bool rewardGotten;
}
