/*
 * Fills each challenge entry from the player info and sets its red-dot alert mark, and offers
 * helpers that scroll the list to a given entry. For each item in theChallengeItemList, its
 * challengeItemID selects which playerInfo block is applied and which unlock id is checked. The
 * skill-battle and survivor-trial entries are shown or hidden from FunctionVersionManager. The
 * ReSetTo* methods reset the scroll view, then move it by a fixed offset per entry.
 */
using UnityEngine;

public class ChallengePanel : MonoBehaviour
{
    public GameObject challengeItemRoot;
    public GameObject challengeItemTemplate;

    /// <summary>
    /// Assigned in the inspector. ApplyInfo walks this array and switches on each item's
    /// challengeItemID rather than its position.
    /// </summary>
    public ChallengeItemClick[] theChallengeItemList;

    /// <summary>
    /// One alert mark per entry that can show a red dot. griftSingleAlertMark belongs to entry 8,
    /// the grand secret.
    /// </summary>
    public SingleAlertMark scretPlaceSingleAlertMark;
    public SingleAlertMark arenaSingleAlertMark;
    public SingleAlertMark ladderSingleAlertMark;
    public SingleAlertMark goblinSingleAlertMark;
    public SingleAlertMark griftSingleAlertMark;
    public SingleAlertMark wantedSingleAlertMark;

    public UIScrollView scrollView;
    public GameObject skillBattleChallengeProp;      
    public GameObject survivorTrialChallengeProp;

    public void ApplyInfo(C_PlayerInfo playerInfo)
    {
        //技巧对战和生存试炼的入口，根据功能版本号（即owner、note）来断定是否要显示
        skillBattleChallengeProp.SetActive(FunctionVersionManager.Instance.SkillBattleAvailable());
        // These entries depend only on the function version, not on the unlock checks used below.
        survivorTrialChallengeProp.SetActive(FunctionVersionManager.Instance.SurvivorTrialAvailable());

        for (int index = 0; index < this.theChallengeItemList.Length; index++)
        {
            // Ids here mirror ChallengeItemClick.ChallengeItemBtnClick. Entries with an unlisted
            // id keep whatever their labels already show.
            switch (this.theChallengeItemList[index].challengeItemID)
            {
                case 0:
                    // The boss entry updates its labels but has no alert mark.
                    if (playerInfo.bossBattleChallengeInfo != null)
                    {
                        Debug.Log("playerInfo.bossBattleChallengeInfo:" + playerInfo.bossBattleChallengeInfo.ID.ToString());

                        this.theChallengeItemList[index].ApplyInfo(playerInfo.bossBattleChallengeInfo);
                    }
                    else
                    {
                        Debug.LogError("playerInfo.bossBattleChallengeInfo == null");
                    }
                    break;
                case 3:
                    if (playerInfo.secretPlaceChallengeInfo != null)
                    {
                        Debug.Log("playerInfo.secretPlaceChallengeInfo:" + playerInfo.secretPlaceChallengeInfo.ID.ToString());

                        this.theChallengeItemList[index].ApplyInfo(playerInfo.secretPlaceChallengeInfo);
                        // The dot appears only when the function is unlocked and tries remain. For
                        // example, 3 used of 3 hides it and 2 of 3 shows it.
                        bool targetFunctionIDIsUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(7);
                        this.scretPlaceSingleAlertMark.ApplyInfo(targetFunctionIDIsUnlocked && playerInfo.secretPlaceChallengeInfo.battleTimes < playerInfo.secretPlaceChallengeInfo.totalTimes);
                    }
                    else
                    {
                        Debug.LogError("playerInfo.secretPlaceChallengeInfo == null");
                    }
                    break;
                case 2:
                    if (playerInfo.arenaChallengeInfo != null)
                    {
                        Debug.Log("playerInfo.arenaChallengeInfo:" + playerInfo.arenaChallengeInfo.ID.ToString());

                        this.theChallengeItemList[index].ApplyInfo(playerInfo.arenaChallengeInfo);
                        // The arena dot is gated on unlock id 6, although the arena click handler
                        // performs no unlock check.
                        bool targetFunctionIDIsUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(6);
                        this.arenaSingleAlertMark.ApplyInfo(targetFunctionIDIsUnlocked && playerInfo.arenaChallengeInfo.battleTimes < playerInfo.arenaChallengeInfo.totalTimes);
                    }
                    else
                    {
                        Debug.LogError("playerInfo.arenaChallengeInfo == null");
                    }
                    break;
                case 4:
                    if (playerInfo.ladderChallengeInfo != null)
                    {
                        Debug.Log("playerInfo.ladderChallengeInfo:" + playerInfo.ladderChallengeInfo.ID.ToString());

                        this.theChallengeItemList[index].ApplyInfo(playerInfo.ladderChallengeInfo);
                        bool targetFunctionIDIsUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(8);
                        this.ladderSingleAlertMark.ApplyInfo(targetFunctionIDIsUnlocked && playerInfo.ladderChallengeInfo.battleTimes < playerInfo.ladderChallengeInfo.totalTimes);
                    }
                    else
                    {
                        Debug.LogError("playerInfo.ladderChallengeInfo == null");
                    }
                    break;
                case 5:
                    if (playerInfo.goblinChallengeInfo != null)
                    {
                        Debug.Log("playerInfo.goblinChallengeInfo:" + playerInfo.goblinChallengeInfo.ID.ToString());

                        this.theChallengeItemList[index].ApplyInfo(playerInfo.goblinChallengeInfo);
                        bool targetFunctionIDIsUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(9);
                        this.goblinSingleAlertMark.ApplyInfo(targetFunctionIDIsUnlocked && playerInfo.goblinChallengeInfo.battleTimes < playerInfo.goblinChallengeInfo.totalTimes);
                    }
                    else
                    {
                        Debug.LogError("playerInfo.goblinChallengeInfo == null");
                    }
                    break;
                case 8:
                    if (playerInfo.grandSecretChallengeInfo != null)
                    {
                        Debug.Log("playerInfo.grandSecretChallengeInfo:" + playerInfo.grandSecretChallengeInfo.ID.ToString());

                        this.theChallengeItemList[index].ApplyInfo(playerInfo.grandSecretChallengeInfo);
                        bool targetFunctionIDIsUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(40);
                        this.griftSingleAlertMark.ApplyInfo(targetFunctionIDIsUnlocked && playerInfo.grandSecretChallengeInfo.battleTimes < playerInfo.grandSecretChallengeInfo.totalTimes);
                    }
                    else
                    {
                        Debug.LogError("playerInfo.grandSecretChallengeInfo == null");
                    }
                    break;
                case 9:
                    // This case only tests the argument for null, then reads wantedInfo from
                    // GameData.Instance.playerInfo. The dot appears when the reward count or the
                    // boss-list alert count is above zero and function 42 is unlocked. The entry's
                    // own labels are not updated here.
                    if (playerInfo.wantedInfo != null)
                    {
                        bool targetFunctionIDIsUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(42);
                        this.wantedSingleAlertMark.ApplyInfo((GameData.Instance.playerInfo.wantedInfo.AlertNumOnReward() > 0 || GameData.Instance.playerInfo.wantedInfo.AlertNumOnBossList() > 0) 
                            && targetFunctionIDIsUnlocked);
                    }
                    // A missing wantedInfo is skipped without logging, unlike the other cases.
                    break;
                default:
                    break;
            }
        }
    }

    public void ReturnBtnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void ReSetToArena()
    {
        // The arena entry is at the top, so a reset alone reaches it and no clamping is needed.
        this.scrollView.ResetPosition();
    }

    /// <summary>
    /// Each offset is the fixed distance to that entry in the list layout: 200, 400, 850, 1200,
    /// 1650, 2050 and 2450 in entry order. Changing the item layout means updating these numbers.
    /// </summary>
    public void ReSetToSecretPlace()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 200, 0));
        // Clamps immediately so an offset past the end of the content is pulled back inside it.
        // This call goes through UIMain's panel reference rather than this.scrollView.
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }

    public void ReSetToLadder()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 400, 0));
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }

    public void ReSetToGoblin()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 850, 0));
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }

    public void ReSetToWantedBoss()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 1200, 0));
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }

    public void ReSetToGrandSecret()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 1650, 0));
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }

    public void ReSetToSkillBattle()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 2050, 0));
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }

    public void ReSetToSurvivorTrial()
    {
        this.scrollView.ResetPosition();
        scrollView.MoveRelative(new Vector3(0, 2450, 0));
        UIMain.Instance.theChallengePanel.scrollView.RestrictWithinBounds(true);
    }
}
