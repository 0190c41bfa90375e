using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bag of mystery stones. Opened plainly it only lists them; opened from an equipment slot it also
/// remembers that weapon and slot so a chosen stone can be set into it.
/// </summary>
public class MysteryStoneBagPanel : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public UILabel mysteryStoneOreNumLabel;
    public UILabel stoneCountLabel;
    public GameObject emptyMark;
    /// <summary>
    /// Shown only when the bag was opened to fill a weapon slot.
    /// </summary>
    public GameObject selectingForSlotMark;

    C_Weapon targetWeaponCache;
    int targetSlotIDCache = -1;

    public C_Weapon TargetWeapon
    {
        get
        {
            return targetWeaponCache;
        }
    }

    public int TargetSlotID
    {
        get
        {
            return targetSlotIDCache;
        }
    }

    public void ApplyInfo()
    {
        targetWeaponCache = null;
        targetSlotIDCache = -1;
        Refresh();
    }

    public void ApplyInfo(C_Weapon inputWeapon, int inputSlotID)
    {
        targetWeaponCache = inputWeapon;
        targetSlotIDCache = inputSlotID;
        Refresh();
    }

    /// <summary>
    /// Lists the stones not set in any weapon, highest level first.
    /// </summary>
    public void Refresh()
    {
        selectingForSlotMark.SetActive(targetWeaponCache != null);
        List<C_MysteryStoneInfo> stoneList = new List<C_MysteryStoneInfo>();
        for (int i = 0; i < GameData.Instance.playerInfo.mysteryStoneInfoList.Count; i++)
        {
            if (!GameData.Instance.playerInfo.mysteryStoneInfoList[i].isInLay)
            {
                stoneList.Add(GameData.Instance.playerInfo.mysteryStoneInfoList[i]);
            }
        }
        stoneList.Sort(CompareStone);
        theScrollView.ResetPosition();
        thePropRoot.CreateProp(stoneList.Count);
        for (int i = 0; i < stoneList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<MysteryStoneBagStoneProp>().ApplyInfo(stoneList[i]);
        }
        emptyMark.SetActive(stoneList.Count == 0);
        stoneCountLabel.text = stoneList.Count.ToString();
        UpdateMysteryStoneOreNum();
    }

    public void UpdateMysteryStoneOreNum()
    {
        mysteryStoneOreNumLabel.text = GameData.Instance.playerInfo.GetItemNum((int)SpecialItemID.HonorlessStoneOre).ToString();
    }

    public void OnStonePropClicked(C_MysteryStoneInfo inputStone)
    {
        UIMain.Instance.ShowTipsForMysteryStone(inputStone, targetWeaponCache, targetSlotIDCache, TipsFromScreenType.MysteryStoneFromMysteryBag);
    }

    private static int CompareStone(C_MysteryStoneInfo a, C_MysteryStoneInfo b)
    {
        if (a.level != b.level)
        {
            return b.level.CompareTo(a.level);
        }
        return a.stoneID.CompareTo(b.stoneID);
    }
}
