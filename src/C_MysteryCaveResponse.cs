/// <summary>
/// Returns an int result, increase and critical flags, the increase amount, a tool type and updated
/// cave info.
/// </summary>
public class C_MysteryCaveResponse
{
    public int result;
    public bool isIncrease;
    public bool isCritical;
    public double increaseValue;
    public int upgradeToolType;
    public C_MysteryCaveInfo mysteryCaveInfo;
}
