/// <summary>
/// Reply to a reset request, holding a result code and the resulting battle count.
/// </summary>
public class C_ResetResponse
{
    public int result;
    public int battleTimes;
}
