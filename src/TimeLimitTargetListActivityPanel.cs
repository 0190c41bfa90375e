using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A time-limited activity that is a list of goals with rewards: total recharge, reaching a reborn
/// count, or a single recharge. The activity page gives the rows and how a claim is sent.
/// </summary>
public class TimeLimitTargetListActivityPanel : MonoBehaviour
{
    /// <summary>
    /// One goal as the list shows it.
    /// </summary>
    public class TargetRow
    {
        public int id;
        public string description;
        public double currentNum;
        public double maxNum;
        public List<C_Item> rewardList = new List<C_Item>();
        public bool rewardGotten;

        public TargetRow(int inputID, string inputDescription, double inputCurrentNum, double inputMaxNum, List<C_RewardItem> inputReward, bool inputRewardGotten)
        {
            id = inputID;
            description = inputDescription;
            currentNum = inputCurrentNum;
            maxNum = inputMaxNum;
            for (int i = 0; i < inputReward.Count; i++)
            {
                rewardList.Add(inputReward[i].GetCItemVersion());
            }
            rewardGotten = inputRewardGotten;
        }
    }

    public UILabel titleLabel;
    public UILabel descriptionLabel;
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;

    Action<int, int> sendClaimAction;
    int mainIDCache;

    public void ApplyInfo(List<TargetRow> inputRows, int inputMainID, string inputTitle, string inputDescription, Action<int, int> inputSendClaim)
    {
        mainIDCache = inputMainID;
        sendClaimAction = inputSendClaim;
        titleLabel.text = inputTitle;
        descriptionLabel.text = inputDescription;
        theScrollView.ResetPosition();
        thePropRoot.CreateProp(inputRows.Count);
        for (int i = 0; i < inputRows.Count; i++)
        {
            TargetRow row = inputRows[i];
            thePropRoot.customPropList[i].GetComponent<TargetProgressProp>().ApplyInfo(row.description, row.currentNum, row.maxNum, row.rewardList, row.rewardGotten, delegate { Claim(row); });
        }
    }

    void Claim(TargetRow row)
    {
        GameMain.instance.EnterWaitServerPanel();
        sendClaimAction(mainIDCache, row.id);
    }

    /// <summary>
    /// Only the row that sent the claim turns to claimed.
    /// </summary>
    public void OnServerConfirm()
    {
        for (int i = 0; i < thePropRoot.customPropList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<TargetProgressProp>().OnServerConfirmed();
        }
    }
}
