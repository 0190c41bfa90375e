/// <summary>
/// Pairs an int result with a single C_Reward for a flash-sale purchase.
/// </summary>
public class C_SecKillBuyResult
{
    public int result;
    public C_Reward reward;
}
