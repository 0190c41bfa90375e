/// <summary>
/// Returns an int result, tab ID, ID and an int lock state.
/// </summary>
public class C_TalentLockResponse
{
    public int result;
    public int tabID;
    public int id;
    public int locked;
}
