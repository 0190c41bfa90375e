/*
 * Stat bundle used by weapons and retinues: HP, damage, damage reduction, per-second damage and
 * healing, critical and parry rates and damages, and a special type and value. C_Retinue and
 * C_Weapon each keep their own instance and update it through CopyFrom instead of sharing
 * references.
 */
using UnityEngine;


public class C_WeaponAbility
{
    public C_WeaponAbility()
    {
    }

    /// <summary>
    /// Copies all eleven fields by value into this existing instance, so the two objects stay
    /// independent afterwards; a null argument throws NullReferenceException.
    /// </summary>
    public void CopyFrom(C_WeaponAbility targetWeaponAbility)
    {
        Hp                                            = targetWeaponAbility.Hp;
        damage                                        = targetWeaponAbility.damage;
        reduceDamage                                  = targetWeaponAbility.reduceDamage;
        dps                                           = targetWeaponAbility.dps;
        hpps                                          = targetWeaponAbility.hpps;
        criticalRate                                  = targetWeaponAbility.criticalRate;
        criticalDamage                                = targetWeaponAbility.criticalDamage;
        parryRate                                     = targetWeaponAbility.parryRate;
        parryDamage                                   = targetWeaponAbility.parryDamage;
        specType                                      = targetWeaponAbility.specType;
        specValue                                     = targetWeaponAbility.specValue;
    }

    /// <summary>
    /// Builds one text line of name = value pairs; specType and specValue are not included.
    /// </summary>
    public override string ToString()
    {
        return "HP = " + Hp.ToString() + " damage = " + damage.ToString() + " reduceDamage = " + reduceDamage.ToString() + " dps = " + dps.ToString() + " hpps = " + hpps.ToString() + " criticalRate = " + criticalRate.ToString() + " reduceDamage = " + reduceDamage.ToString() + " dps = " + dps.ToString() + " hpps = " + hpps.ToString() + " criticalRate = " + criticalRate.ToString() + " criticalDamage = " + criticalDamage.ToString() + " parryRate = " + parryRate.ToString() + " parryDamage = " + parryDamage.ToString();
    }

    public long                                   Hp;

    public long                                   damage;

    public long                                   reduceDamage;

    /// <summary>
    /// dps and hpps are floats while the other stats are longs, so only these two can hold
    /// fractional values.
    /// </summary>
    public float                                  dps;

    public float                                  hpps;

    public long                                   criticalRate;

    public long                                   criticalDamage;

    public long                                   parryRate;

    public long                                   parryDamage;

    public int                                    specType;

    public int                                    specValue;
}
