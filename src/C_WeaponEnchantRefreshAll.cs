/*
 * Refresh-all reply: result code, weapon id and an enchant list that starts empty.
 */
using System.Collections.Generic;

public class C_WeaponEnchantRefreshAll
{
    public int result;
    public int weaponId;
    public List<C_WeaponEnchantInfo> enchantInfoList = new List<C_WeaponEnchantInfo>();
}
