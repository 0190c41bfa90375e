/*
 * Shows one kill-count reward milestone: its target, the player's progress, up to two reward items
 * and a claim button. Init sets the claimed and finished states, the button asks the server to
 * claim, and ReceiveWantedDamageReward marks the row claimed.
 */
using UnityEngine;

public class WantedItem3 : MonoBehaviour {
    public UILabel TargetDamageNum;

    public UILabel CurDamageNum;

    public UISprite BtnIcon;

    public UIButton GetRewardBtn;

    public GameObject GetIcon1;

    public GameObject GetIcon2;

    public GeneralItem RewardItem1;

    public GeneralItem RewardItem2;

    C_WantedReward mWantedReward;

    int mRewardItemNum = 0;

    bool mIsFinish;

    public void Init(C_WantedReward rewardItem, bool hasGot, int killNum)
    {
        mWantedReward = rewardItem;
        
        string star = HelperTools.TranslateLongToGString(rewardItem.killNum);
        TargetDamageNum.text = star;
        
        mRewardItemNum = rewardItem.rewards.Count;

        if (mRewardItemNum > 0)
        {
            RewardItem1.gameObject.SetActive(true);
            RewardItem1.ApplyInfo(rewardItem.rewards[0]);
            GetIcon1.SetActive(hasGot);
        }
        if (mRewardItemNum > 1)
        {
            RewardItem2.gameObject.SetActive(true);
            RewardItem2.ApplyInfo(rewardItem.rewards[1]);
            GetIcon2.SetActive(hasGot);
        }

        // Finished once the player's kill count reaches the target.
        mIsFinish = killNum >= rewardItem.killNum;

        if (hasGot)
        {
            GetRewardBtn.gameObject.SetActive(false);
        }
        else
        {
            GetRewardBtn.gameObject.SetActive(true);
            // An unfinished reward keeps a grey but still clickable button; clicking it shows a
            // message instead of sending a request.
            GetRewardBtn.normalSprite = mIsFinish ? "btn" : "btnGray";
        }

        // Progress is capped at the target: with target 5, 7 kills show 5/5 and 3 kills show 3/5.
        string damageString = string.Empty;
        if(mIsFinish)
        {
            damageString = star;
        }
        else
        {
            damageString = HelperTools.TranslateLongToGString(killNum);
        }
        damageString += "/" + star;
        CurDamageNum.text = damageString;
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void OnGetRewardBtnClick()
    {
        if (mIsFinish)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendWantedDamageReward(mWantedReward.id);
        }
        else
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您的伤害不足_不能领取奖励));
        }
    }

    /// <summary>
    /// Hides the button and shows a claimed icon for each displayed reward item, at most two.
    /// </summary>
    public void ReceiveWantedDamageReward(C_WantedDamageReward result)
    {
        GetRewardBtn.gameObject.SetActive(false);
        if (mRewardItemNum > 0)
        {
            GetIcon1.SetActive(true);
        }
        if (mRewardItemNum > 1)
        {
            GetIcon2.SetActive(true);
        }
    }
}
