/// <summary>
/// Returns an int result, the retinue ID, rune hole and rune ID.
/// </summary>
public class C_RetinueRunesInLay
{
    public int result;
    public int id;
    public int runesHole;
    public int runesID;
}
