/// <summary>
/// Returns an int result, boss battle times, diamonds gained and a claimed flag.
/// </summary>
public class C_TLActivityAltarPrayResponse
{
    public int result;
    public int bossBattleTimes;
    public int getDiamond;
    public bool rewardGotten;
}
