/// <summary>
/// Returns an int result together with draw times and a diamond count.
/// </summary>
public class C_TLActivityCubeResponse
{
    public int result;
    public int drawTimes;
    public int diamondNum;
}
