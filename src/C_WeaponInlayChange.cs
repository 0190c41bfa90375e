/*
 * Reports one inlay on a weapon: weapon ID, inlay number, item ID and result code.
 */
using UnityEngine;


/*
 * 如果result为0，则装备瑶池成功
 * 如果result不为0，则错误
 */
public class C_WeaponInlayChange
{
    public C_WeaponInlayChange()
    {
    }

    public int                                 weaponID;

    public int                                 inlayNum;

    public int                                 itemId;

    public int                                 result;
}
