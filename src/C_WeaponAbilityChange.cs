/*
 * Wraps a list of C_IntPair ability changes that the constructor creates empty.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_WeaponAbilityChange
{
    public C_WeaponAbilityChange()
    {
        WeaponAbilityChange                           = new List<C_IntPair>();
    }
    
    public List<C_IntPair>                        WeaponAbilityChange;
}
