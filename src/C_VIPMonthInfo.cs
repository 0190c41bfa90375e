/// <summary>
/// One month card of the player. Dates are server milliseconds.
/// </summary>
public class C_VIPMonthInfo
{
    public C_VIPMonthInfo(int inputID, long inputVipLastDate, long inputLastRewardDate, bool inputGetFirst)
    {
        id = inputID;
        vipLastDate = inputVipLastDate;
        lastRewardDate = inputLastRewardDate;
        getFirst = inputGetFirst;
    }

    public int id;
    public long vipLastDate;
    public long lastRewardDate;
    public bool getFirst;
}
