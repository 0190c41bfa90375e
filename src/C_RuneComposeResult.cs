/// <summary>
/// Returns an int result, rune ID, count and rune mana as a double.
/// </summary>
public class C_RuneComposeResult
{
    public int result;
    public int runeID;
    public int num;
    public double runeMana;
}
