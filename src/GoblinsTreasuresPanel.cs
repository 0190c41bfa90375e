/*
 * Shows the remaining goblin challenges as rest/total and starts a challenge when one is left.
 * When none remain, it offers one paid attempt if the VIP purchase limit allows. Failing that, it
 * points to a higher VIP level if one grants more purchases, or else says today's limit is
 * reached. BeganFightingClick is registered for the buy-times response before the offer appears.
 */
using UnityEngine;

public class GoblinsTreasuresPanel : MonoBehaviour 
{
    public UILabel limitTimesLabel;
    public GameObject activityDescriptionRoot;
    public UILabel activityDescriptionLabel;

    public UILabel restTimesLabel;

    public void ApplyInfo()
    {
        activityDescriptionRoot.SetActive(false);
        int batteTimes = GameData.Instance.playerInfo.goblinChallengeInfo.battleTimes;
        int totalTimes = GameData.Instance.playerInfo.goblinChallengeInfo.totalTimes;

        // Example: totalTimes 5 and battleTimes 2 give "3/5".
        restTimesLabel.text = (totalTimes - batteTimes).ToString() + "/" + totalTimes.ToString();
    }

    public void ReturnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void ActivityDescriptionClick()
    {
        activityDescriptionRoot.SetActive(true);
    }

    public void BeganFightingClick()
    {
        if(GameData.Instance.playerInfo.goblinChallengeInfo.battleTimes < GameData.Instance.playerInfo.goblinChallengeInfo.totalTimes)
        {
            // Gold per click is computed from the player info before the start request goes out.
            GameData.Instance.goblinClickGoldNum =  BattleLogic.Instance.CalculateGoblinBattleClickGoldAmount(GameData.Instance.playerInfo);
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendStartGoblin();
        }
        else
        {
            RechargeConfigManager.VipConfig vipConfig =  RechargeConfigManager.GetVipConfig(
                GameData.Instance.playerInfo.vipLevel);
            int goblinTreasureCountLimitForCurVIP = vipConfig.buyGoblinsTreasuresTimes;

            // Looks up a higher VIP level granting more purchases than the current limit; a result
            // of 0 or less means there is none.
            int higherVIPLevel = RechargeConfigManager.GetHigherBuyGoblinTimesVIPConfigLevel(goblinTreasureCountLimitForCurVIP);
            if(GameData.Instance.playerInfo.goblinChallengeInfo.buyTimes < goblinTreasureCountLimitForCurVIP)
            {
                // Price is read for the next purchase, buyTimes + 1, so the first buy of the day
                // uses consume config 1.
                RechargeConfigManager.ConsumeConfig config = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.goblinChallengeInfo.buyTimes + 1);
                UIMain.Instance.RegisterBuyTimesServerResponse(BeganFightingClick);
                UIMain.Instance.PopUpMessageBox(
                    LSCManager.GetLS(LSInfo.剩余次数不足),string.Format(LSCManager.GetLS(LSInfo.您今日的哥布林挑战次数已用完_是否需要花费_钻石购买1次挑战次数), config.goblinsTreasuresConsume),
                    BuyGoblinTimes, null);
            }
            else if(higherVIPLevel > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(
                    LSCManager.GetLS(LSInfo.今日哥布林挑战次数已满),LSCManager.GetLS(LSInfo.明天再来));
            }
        }
    }

    void BuyGoblinTimes()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBuyTimes((int)SpecialFormat.Goblin);
    }

    public void ActivityDescriptionClose()
    {
        activityDescriptionRoot.SetActive(false);
    }

}
