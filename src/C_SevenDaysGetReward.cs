/// <summary>
/// Pairs an int result with a single C_Reward for a seven-days claim.
/// </summary>
public class C_SevenDaysGetReward
{
    public int result;
    public C_Reward reward;
}
