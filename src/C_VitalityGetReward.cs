/// <summary>
/// Reward-claim reply holding a result code and a single reward object.
/// </summary>
public class C_VitalityGetReward
{
    public int result;
    public C_Reward reward;
}
