/*
 * One entry in the challenge list. ApplyInfo shows how many tries remain, and the click handler
 * maps challengeItemID to either a UI state change or a server request. Every handled id except 2
 * is gated by its own function-unlock id.
 */
using UnityEngine;

public class ChallengeItemClick : MonoBehaviour
{
    public int challengeItemID;
    public UILabel challengeItemNameLabel;
    public UILabel limitTimesLabel;
    public UILabel vipLevelUPTimesLabel;
    public UILabel rewardsLabel;

    public void ApplyInfo(C_ChallengeInfo challengeInfo)
    {
        Debug.Log("challengeInfo.battleTimes:" + challengeInfo.battleTimes.ToString() + " ID " + challengeInfo.ID.ToString());

        // Remaining tries = totalTimes - battleTimes. For example, total 5 with 2 used fills the
        // localized string with "3" and "5".
        this.limitTimesLabel.text = string.Format(LSCManager.GetLS(LSInfo.还剩次数0_1), (challengeInfo.totalTimes - challengeInfo.battleTimes).ToString(),
            challengeInfo.totalTimes.ToString());
        // The VIP label is optional and is hidden whenever it is present. The other labels are
        // expected to be assigned.
        if (this.vipLevelUPTimesLabel != null)
        {
            this.vipLevelUPTimesLabel.gameObject.SetActive(false);
        }
    }

    public void ChallengeItemBtnClick()
    {
        // These ids match the cases in ChallengePanel.ApplyInfo. Ids 1, 6 and 7, and any other
        // unlisted id, do nothing.
        switch (this.challengeItemID)
        {
            case 0:
                if (HelperTools.CheckFunctionUnlocked(10))
                {
                    // Item 0 only logs, even when function 10 is unlocked.
                    Debug.LogError("Legacy");
                }
                break;
            case 3:
                if (HelperTools.CheckFunctionUnlocked(7))
                {
                    UIMain.Instance.FadeToUIState(UIState.SecretPlaceState);
                }
                break;
            // The arena entry has no unlock check here.
            case 2:
                // Each server-bound case opens the waiting panel before sending, so the screen
                // blocks until the reply handling closes it.
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.GetCurrentOpponent();
                break;
            case 4:
                if (HelperTools.CheckFunctionUnlocked(8))
                {
                    GameMain.instance.EnterWaitServerPanel();
                    NetSender.instance.SendEnterDamageLadder();
                }
                break;
            case 5:
                if (HelperTools.CheckFunctionUnlocked(9))
                {
                    UIMain.Instance.FadeToUIState(UIState.GoblinsTreasuresState);
                }
                break;
            case 8:
                if (HelperTools.CheckFunctionUnlocked(40))
                {
                    UIMain.Instance.FadeToUIState(UIState.GrandSecret);
                }
                break;
            case 9:
                if (HelperTools.CheckFunctionUnlocked(42))
                {
                    UIMain.Instance.FadeToUIState(UIState.WantedBossState);
                }
                break;
            case 10:
                if (HelperTools.CheckFunctionUnlocked(45))
                {
                    GameMain.instance.EnterWaitServerPanel();
                    NetSender.instance.SendEnterSurvivorTrial();  //数据服务器在生存试炼没开的时候，会返回错误消息类型，不需要本地关闭它
                }
                break;
            case 11:
                if (HelperTools.CheckFunctionUnlocked(46))
                {
                    GameMain.instance.EnterWaitServerPanel();
                    NetSender.instance.SendEnterSkillBattle(); //数据服务器在技巧对战没开的时候，会返回错误消息类型，不需要本地关闭它
                }
                break;
            default:
                break;
        }
    }
}
