/*
 * Inspector-set holder for the UI atlases used by equipment, retinue, gem, item and general icons.
 */
using UnityEngine;

public class GeneralItemAtlasManager : MonoBehaviour
{
    public UIAtlas equipmentIconAtlas;
    public UIAtlas retinueIconAtlas;
    public UIAtlas gemAtlas;
    public UIAtlas gemAtlas2;
    public UIAtlas itemIconAtlas;
    public UIAtlas generalAtlas;
}
