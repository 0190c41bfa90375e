/*
 * Reports a weapon's new level, rank and raise, a raise delta and a result code. An optional new
 * ability and an enchant entry stay null unless set.
 */
using UnityEngine;


public class C_WeaponChange
{
    public C_WeaponChange()
    {
    }

    public int                                 weaponID;

    public int                                 level;

    public int                                 rank;

    public int                                 raise;

    public int                                 deltaRaise;

    public int                                 result;

    public C_WeaponAbility                     newWeaponAbility;

    public C_WeaponEnchantInfo                 newEnchantInfo;
}
