/// <summary>
/// Returns an int result together with the retinue ID.
/// </summary>
public class C_RetinueMyWeaponOffResponse
{
    public int result;
    public int id;
}
