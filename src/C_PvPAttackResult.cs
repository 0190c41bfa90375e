/// <summary>
/// Carries only an int named RequestResult, with no other data.
/// </summary>
public class C_PvPAttackResult
{
    public int RequestResult;
}
