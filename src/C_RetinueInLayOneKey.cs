/// <summary>
/// Returns an int result, the retinue ID and six rune hole values, one int field per hole numbered
/// zero to five.
/// </summary>
public class C_RetinueInLayOneKey
{
    public int result;
    public int id;
    public int runeHole0;
    public int runeHole1;
    public int runeHole2;
    public int runeHole3;
    public int runeHole4;
    public int runeHole5;
}
