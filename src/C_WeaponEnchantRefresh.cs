/// <summary>
/// Enchant refresh reply: result code, weapon id and one enchant info.
/// </summary>
public class C_WeaponEnchantRefresh
{
    public int result;
    public int weaponID;
    public C_WeaponEnchantInfo enchantInfo;
}
