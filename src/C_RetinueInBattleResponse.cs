/// <summary>
/// Returns an int result with two formation and ID pairs, first and second.
/// </summary>
public class C_RetinueInBattleResponse
{
    public int result;
    public int formatioin;
    public int id;
    public int secondFormation;
    public int secondID;
}
