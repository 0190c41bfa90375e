/// <summary>
/// Returns an int result, the tool type and its new tool level.
/// </summary>
public class C_UpToolLevelResponse
{
    public int result;
    public int toolType;
    public int newToolLevel;
}
