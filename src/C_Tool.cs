/// <summary>
/// Pairs a tool type with its level, both held as ints.
/// </summary>
public class C_Tool
{
    public int type;
    public int level;
}
