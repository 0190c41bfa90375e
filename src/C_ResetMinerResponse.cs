/// <summary>
/// Returns an int result together with a battle times count.
/// </summary>
public class C_ResetMinerResponse
{
    public int result;
    public int battleTimes;
}
