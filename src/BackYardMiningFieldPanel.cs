/*
 * Draws up to three back-yard mines and sends upgrade and reward requests. Each reply handler
 * updates the cached info or the reward pop-up. ApplyInfo must run before any button, because the
 * upgrade path reads the cached mine list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's own back-yard mines: each mine's kind and level with an upgrade button, and the
/// store of mined goods that can be viewed and collected.
/// </summary>
public class BackYardMiningFieldPanel : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays indexed by slot. The loop is bounded by mineNameLabels, so the other two
    /// must be at least as long.
    /// </summary>
    public UISprite[] mineIconSprites = new UISprite[0];
    public UILabel[] mineNameLabels = new UILabel[0];
    public UILabel[] mineLevelLabels = new UILabel[0];

    public GameObject rewardPopUpRoot;
    public GeneralItemPropRoot rewardPropRoot;
    public GameObject emptyRewardMark;

    /// <summary>
    /// Set by ApplyInfo. Upgrade replies write into its list in place.
    /// </summary>
    C_BackYardMineInfo infoCache;

    public void ApplyInfo(C_BackYardMineInfo inputInfo)
    {
        infoCache = inputInfo;
        // Opening fresh info always starts with the reward pop-up closed.
        rewardPopUpRoot.SetActive(false);
        ApplyMines();
    }

    /// <summary>
    /// Mine slots beyond the mines the server sent are hidden.
    /// </summary>
    void ApplyMines()
    {
        for (int i = 0; i < mineNameLabels.Length; i++)
        {
            bool hasMine = i < infoCache.backYardMineDetailInfoList.Count;
            mineIconSprites[i].gameObject.SetActive(hasMine);
            mineNameLabels[i].gameObject.SetActive(hasMine);
            mineLevelLabels[i].gameObject.SetActive(hasMine);
            if (!hasMine)
            {
                continue;
            }
            C_BackYardMineDetailInfo detail = infoCache.backYardMineDetailInfoList[i];
            MineConfigManager.MineTypeConfig mineTypeConfig = MineConfigManager.GetMineTypeConfig(detail.backyardMineType);
            mineIconSprites[i].spriteName = mineTypeConfig.mineIcon;
            mineNameLabels[i].text = mineTypeConfig.mineName;
            mineLevelLabels[i].text = "Lv." + detail.level.ToString();
        }
    }

    public void OnUpgradeMine1BtnClicked()
    {
        UpgradeMine(0);
    }

    public void OnUpgradeMine2BtnClicked()
    {
        UpgradeMine(1);
    }

    public void OnUpgradeMine3BtnClicked()
    {
        UpgradeMine(2);
    }

    void UpgradeMine(int index)
    {
        // A button for an empty slot does nothing.
        if (index >= infoCache.backYardMineDetailInfoList.Count)
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        // The request names the mine by its type, not its slot.
        NetSender.instance.Send_UpgradeBackYardMine(infoCache.backYardMineDetailInfoList[index].backyardMineType);
    }

    /// <summary>
    /// The upgraded mine replaces the cached mine of the same kind.
    /// </summary>
    public void OnUpgradeServerResponse(C_BackYardMineUpgradeResponse response)
    {
        List<C_BackYardMineDetailInfo> detailList = infoCache.backYardMineDetailInfoList;
        for (int i = 0; i < detailList.Count; i++)
        {
            // Matched by mine type. If no cached mine has that type, the list stays unchanged.
            if (detailList[i].backyardMineType == response.backYardMineDetailInfo.backyardMineType)
            {
                detailList[i] = response.backYardMineDetailInfo;
            }
        }
        ApplyMines();
    }

    public void OnShowRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_ShowBackYardMineReward();
    }

    public void OnShowRewardBtnServerResponse(C_BackYardMineShowRewardResponse response)
    {
        rewardPopUpRoot.SetActive(true);
        rewardPropRoot.ApplyInfo(response.itemList);
        // The empty mark appears only when the store has no items.
        emptyRewardMark.SetActive(response.itemList.Count == 0);
    }

    public void OnGetRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_GetBackYardMineReward();
    }

    public void OnGetRewardBtnServerResponse(C_BackYardMineGetRewardResponse response)
    {
        rewardPopUpRoot.SetActive(false);
        // A collect that yields nothing shows a message instead of the item pop-up.
        if (response.itemList.Count > 0)
        {
            UIMain.Instance.PopUpGetItemPanel(response.itemList);
        }
        else
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.您的矿山还没有产出哦));
        }
    }

    public void OnCloseRewardPopUpBtnClicked()
    {
        rewardPopUpRoot.SetActive(false);
    }
}
