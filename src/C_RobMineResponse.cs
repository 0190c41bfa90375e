/// <summary>
/// Returns an int result, an int isWin unlike the bool elsewhere, battle info, new mine info and
/// opponent.
/// </summary>
public class C_RobMineResponse
{
    public int result;
    public int isWin;
    public C_ArenaBattleInfo battleInfo;
    public C_CliffMountainMineInfo newMineInfo;
    public C_OpponentInfo opponentInfo;
}
