/// <summary>
/// Compose reply carrying a result code and the id of the weapon.
/// </summary>
public class C_WeaponComposeResult
{
    public int result;
    public int weaponID;
}
