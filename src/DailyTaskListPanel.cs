/*
 * Caches the vitality info given to ApplyInfo and draws one row per task from it, each row with a
 * callback that sends that task's claim request. The task being claimed is remembered until the
 * server confirms. Then it is marked claimed in the cached list, the available task count drops by
 * one and the rows are redrawn. ApplyInfo must run before any confirm, as Refresh reads the cache.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Daily task list with the vitality gathered today; each finished task's reward is claimed on its
/// row.
/// </summary>
public class DailyTaskListPanel : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public UILabel vitalityLabel;

    C_VitalityInfo infoCache;
    C_VitalityItem claimingItem;

    public void ApplyInfo(C_VitalityInfo inputInfo)
    {
        infoCache = inputInfo;
        theScrollView.ResetPosition();
        Refresh();
    }

    void Refresh()
    {
        vitalityLabel.text = infoCache.vitality.ToString();
        List<C_VitalityItem> itemList = infoCache.itemList;
        thePropRoot.CreateProp(itemList.Count);
        for (int i = 0; i < itemList.Count; i++)
        {
            C_VitalityItem item = itemList[i];
            // item is declared inside the loop, so each row's delegate claims its own task, not
            // the last one.
            thePropRoot.customPropList[i].GetComponent<TargetProgressProp>().ApplyInfo(item.description, item.currentNum, item.maxNum, item.reward, item.rewardGotten, delegate { ClaimReward(item); });
        }
    }

    void ClaimReward(C_VitalityItem item)
    {
        // Only one pending claim is tracked; clicking another row before the confirm replaces it.
        claimingItem = item;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_VITALITY_GET_REWARD(item.id);
    }

    public void OnClaimRewardServerConfirm()
    {
        if (claimingItem != null)
        {
            // This is the same object held in infoCache.itemList, so the Refresh below shows the
            // row as claimed.
            claimingItem.rewardGotten = true;
            claimingItem = null;
            // The guard keeps the count from going below zero.
            if (GameData.Instance.availableDailyTaskNum > 0)
            {
                GameData.Instance.availableDailyTaskNum--;
            }
        }
        Refresh();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
