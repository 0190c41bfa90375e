/*
 * Response for a one-key inlay: weapon ID, result code, six separate inlay int fields instead of a
 * list, and an energy value held as a double.
 */
using UnityEngine;


public class C_WeaponInlayOneKeyResponse
{
    public C_WeaponInlayOneKeyResponse()
    {
    }
    
    public int                                 weaponID;

    public int                                 result;
    
    public int                                 inlay1;
    
    public int                                 inlay2;
    
    public int                                 inlay3;
    
    public int                                 inlay4;
    
    public int                                 inlay5;
    
    public int                                 inlay6;

    public double                              energy;
}
