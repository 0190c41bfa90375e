/*
 * Holds a weapon list and an equipped-ID list, both created empty.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_Weapons
{
    public C_Weapons()
    {
        Weapons = new List<C_Weapon>();
        EquippedIDs = new List<int>();
    }

    public List<C_Weapon> Weapons;

    public List<int> EquippedIDs;
}
