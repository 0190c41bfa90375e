/// <summary>
/// Carries only an order ID held as a string.
/// </summary>
public class C_TalkingDataChargeSuccess
{
    public string orderID;
}
