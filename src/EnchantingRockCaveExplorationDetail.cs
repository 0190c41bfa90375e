using UnityEngine;

/// <summary>
/// Centre of the cave exploration screen: the level reached, the progress towards the next one,
/// the explorations left and the found item waiting to be collected.
/// </summary>
public class EnchantingRockCaveExplorationDetail : MonoBehaviour
{
    public UILabel curLevelLabel;
    public UILabel advanceExpLabel;
    public UISlider advanceExpSlider;
    public UILabel turnRemainLabel;
    public UILabel dayRemainLabel;
    public GeneralItem foundItem;
    public GameObject collectBtn;

    C_MysteryCaveInfo infoCache;

    public void ApplyInfo(C_MysteryCaveInfo info)
    {
        infoCache = info;
        curLevelLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_层), info.curLevel);
        // Progress is counted in percent towards the next level.
        advanceExpLabel.text = LSCManager.GetLS(LSInfo.探索进度) + " " + info.advanceExp + "%";
        advanceExpSlider.value = Mathf.Clamp01((float)info.advanceExp / 100f);
        turnRemainLabel.text = info.turnRemain.ToString();
        dayRemainLabel.text = info.dayRemain.ToString();

        if (info.itemList.Count > 0)
        {
            foundItem.gameObject.SetActive(true);
            foundItem.ApplyInfo(info.itemList[0]);
        }
        else
        {
            foundItem.Hide();
        }
        collectBtn.SetActive(info.itemList.Count > 0);
    }

    /// <summary>
    /// A found item must be collected before exploring on, and an exploration needs a turn left.
    /// </summary>
    public void OnExploreBtnClicked()
    {
        if (infoCache.itemList.Count > 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.请先收获宝物));
            return;
        }
        if (infoCache.turnRemain <= 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.剩余次数不足));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendMysteryCave();
    }

    public void OnCollectBtnClicked()
    {
        if (infoCache.itemList.Count <= 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.请先去探险));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendMysteryCaveGetItem();
    }
}
