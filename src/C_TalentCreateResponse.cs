/// <summary>
/// Returns an int result, tab ID, ID and recent talent points as a long.
/// </summary>
public class C_TalentCreateResponse
{
    public int result;
    public int tabID;
    public int id;
    public long recentTalentPt;
}
