/// <summary>
/// Returns an int result, tab ID, ID, level and talent as a long.
/// </summary>
public class C_TalentLevelUpResponse
{
    public int result;
    public int tabID;
    public int id;
    public int level;
    public long talent;
}
