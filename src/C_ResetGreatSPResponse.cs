/// <summary>
/// Returns an int result, a battle times count and updated grand secret info.
/// </summary>
public class C_ResetGreatSPResponse
{
    public int result;
    public int battleTimes;
    public C_GrandSecretInfo grandSecretInfo;
}
