/// <summary>
/// Returns an int result together with the new mine info.
/// </summary>
public class C_TakeOrGiveUpMineResponse
{
    public int result;
    public C_CliffMountainMineInfo newCliffMountainMineInfo;
}
