/*
 * Shows the cave exploration screen. ApplyInfo reads the player's cave info from GameData, passes
 * the tool list and the info to the child views, and stores info.countDown as the baseline time.
 * Update then recomputes, about once a second, how many seconds have passed since that baseline.
 * It writes what is left of a three-day window to a label as hh:mm:ss. The buttons open and close
 * the reward preview pop-up and the description root, and PlayGetRewardFx shows the reward
 * particles for one second.
 */
using UnityEngine;
using System;
using System.Collections;

public class EnchantingRockCaveExplorationPanel : MonoBehaviour {

    public GameObject descriptionRoot;
    public EnchantingRockCaveExplorationPropRoot theEnchantingRockCaveExplorationPropRoot;
    public EnchantingRockCaveExplorationDetail theEnchantingRockCaveExplorationDetail;
    public EnchantingRockCaveExplorationRewardPreviewPopUp theEnchantingRockCaveExplorationRewardPreviewPopUp;
    public UILabel theRestOfTimeToolsLabel;

    public ParticleSystem particleSystemOnReward;

    /// <summary>
    /// Baseline in milliseconds since the Unix epoch, because Update subtracts it from GetTimeStamp
    /// before dividing by 1000.
    /// </summary>
    private long lastRecruitTime = 0;
    /// <summary>
    /// Static, so the elapsed seconds are shared by every instance of this panel.
    /// </summary>
    private static long totalSeconds;
    private float timer;
    /// <summary>
    /// 259200 seconds, the length of the window that DisplayRestTime counts down.
    /// </summary>
    private int limitTime = 3 * 24 * 3600;

    public void ApplyInfo(bool isInit)
    {
        // Closing the preview first keeps a refresh from leaving the pop-up open over the new
        // data.
        OnCloseRewardPreviewBtnClick();
        C_MysteryCaveInfo info = GameData.Instance.playerInfo.mysteryCaveInfo;
        theEnchantingRockCaveExplorationPropRoot.ApplyInfo(info.toolList,isInit);
        theEnchantingRockCaveExplorationDetail.ApplyInfo(info);
        Debug.Log("------> info.countDown :"+info.countDown.ToString());
        Debug.Log("------> 当前时间的 时间戳 ："+GetTimeStamp().ToString());
        lastRecruitTime = info.countDown;
    }

    public void OnRewardPreviewBtnClick()
    {
        theEnchantingRockCaveExplorationRewardPreviewPopUp.gameObject.SetActive(true);
        theEnchantingRockCaveExplorationRewardPreviewPopUp.ApplyInfo(GameData.Instance.playerInfo.mysteryCaveInfo);
    }

    public void OnReturnBtnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnCloseRewardPreviewBtnClick()
    {
        theEnchantingRockCaveExplorationRewardPreviewPopUp.Close();
    }

    public void OnDescriptionBtnClicked()
    {
        descriptionRoot.SetActive(true);
    }
    public void OnDescriptionCloseBtnClicked()
    {
        descriptionRoot.SetActive(false);
    }

    
    public void PlayGetRewardFx()
    {
        particleSystemOnReward.gameObject.SetActive(true);
        particleSystemOnReward.Play();
        StartCoroutine(DelayedHideGetRewardFx());
    }

    IEnumerator DelayedHideGetRewardFx()
    {
        yield return new WaitForSeconds(1f);
        particleSystemOnReward.gameObject.SetActive(false);
    }

    public static long GetTimeStamp()
    {
        // Milliseconds since the Unix epoch in UTC, the same unit as the stored countDown
        // baseline.
        TimeSpan cha = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0));
        long t = Convert.ToInt64(cha.TotalMilliseconds);
        return t;
    }

    private void Update()
    {
        timer += Time.deltaTime;
        // Resetting to 0 instead of subtracting 1 drops the overshoot, so refreshes come at
        // slightly more than one-second intervals.
        if (timer >= 1)
        {
            timer = 0;
            // Integer division drops the partial second, e.g. a gap of 5999 ms counts as 5
            // seconds.
            totalSeconds = (GetTimeStamp() - lastRecruitTime) / 1000;
            DisplayRestTime();
        }
    }

    private void DisplayRestTime()
    {
        string tempStr;
        // Worked example: 7384 left gives 2 hours, 184 % 3600 / 60 = 3 minutes and 184 % 60 = 4
        // seconds, shown as "02:03:04"; hours above 9 are not padded, so 259200 shows "72:00:00".
        long restSeconds = limitTime - totalSeconds;
        //剩余小时
        if (restSeconds >= 3600)
        {
            if (restSeconds / 3600 > 9)
                tempStr = restSeconds / 3600 + ":";
            else
                tempStr = "0" + restSeconds / 3600 + ":";
        }
        else
        {
            tempStr = "00:";
        }
        //剩余分钟
        if ((restSeconds % 3600) / 60 > 9)
            tempStr += (restSeconds % 3600) / 60 + ":";
        else
            tempStr += "0" + ((restSeconds % 3600) / 60) + ":";
        //剩余秒
        if (((restSeconds % 3600) % 60) > 9)
            tempStr += ((restSeconds % 3600) % 60);
        else
            tempStr += "0" + ((restSeconds % 3600) % 60);
        theRestOfTimeToolsLabel.text = LSCManager.GetLS(LSInfo.工具剩余时间)+ "："+tempStr;

    }

}
