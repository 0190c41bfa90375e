/// <summary>
/// Returns an int result with the retinue ID and the weapon ID.
/// </summary>
public class C_RetinueMyWeaponOnResponse
{
    public int result;
    public int id;
    public int myWeaponId;
}
