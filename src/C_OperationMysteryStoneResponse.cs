/// <summary>
/// Returns an int result, the affected stone and the ore count.
/// </summary>
public class C_OperationMysteryStoneResponse
{
    public int result;
    public C_MysteryStoneInfo mysteryStoneInfo;
    public int mysteryStoneOreNum;
}
