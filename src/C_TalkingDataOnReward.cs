/// <summary>
/// Holds an amount as a double together with a string reason.
/// </summary>
public class C_TalkingDataOnReward
{
    public double amount;
    public string reason;
}
