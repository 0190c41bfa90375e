using UnityEngine;

/// <summary>
/// One slot of the arena formation editor. It shows the follower sitting in it, or the lock or
/// empty state, and a click opens the follower list to fill it.
/// </summary>
public class ChangingFormationRetinueSlot : MonoBehaviour
{
    /// <summary>
    /// Index of this slot in the formation, the formationID the server stores.
    /// </summary>
    public int slotNum;

    public UISprite portraitSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public GameObject emptyMark;
    public GameObject lockedMark;

    private int retinueIDCache;
    public int RetinueIDCache
    {
        get
        {
            return retinueIDCache;
        }
    }

    private bool isLocked;
    public bool IsLocked
    {
        get
        {
            return isLocked;
        }
        set
        {
            isLocked = value;
            lockedMark.SetActive(isLocked);
        }
    }

    /// <summary>
    /// An ID of zero or below empties the slot.
    /// </summary>
    public void ApplyInfo(int retinueID)
    {
        retinueIDCache = retinueID;
        if (retinueID <= 0)
        {
            portraitSprite.gameObject.SetActive(false);
            nameLabel.text = string.Empty;
            levelLabel.text = string.Empty;
            emptyMark.SetActive(!isLocked);
            return;
        }
        C_Retinue retinue = GameData.Instance.playerInfo.GetRetinue(retinueID);
        RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinueID);
        portraitSprite.gameObject.SetActive(true);
        portraitSprite.spriteName = config.portrait;
        nameLabel.text = config.name;
        levelLabel.text = retinue.LV.ToString();
        emptyMark.SetActive(false);
    }

    public void OnClick()
    {
        if (isLocked)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.槽位未解锁));
            return;
        }
        UIMain.Instance.FadeToRetinueListPanelForChangingArenaFormation(slotNum);
    }
}
