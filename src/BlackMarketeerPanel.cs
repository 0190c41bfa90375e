/*
 * Draws the black market state held in GameData and turns taps into server requests. Each pot prop
 * reports its tap to OnPotClicked; a tap on the marketeer's pot, or on refresh, first asks for
 * confirmation with the diamond price. Every request opens the wait-server panel before sending.
 * The ApplyInfo overloads all redraw through Refresh; after a smash or a seizure they also pop up
 * the reward.
 */
using UnityEngine;

/// <summary>
/// The black marketeer: pots of goods to smash (some smashes free each day, more for diamonds by
/// VIP level), the marketeer's own pot to seize, and a paid refresh that resets every pot. It
/// always draws from the black market state kept in GameData.
/// </summary>
public class BlackMarketeerPanel : MonoBehaviour
{
    public BlackMarketPotProp[] potProps = new BlackMarketPotProp[0];
    public BlackMarketPotProp npcPotProp;
    public UILabel freeHitNumLabel;
    public UILabel captureNumLabel;
    public UILabel refreshNumLabel;

    public void ApplyInfo()
    {
        Refresh();
    }

    /// <summary>
    /// The response is not read, so GameData must already hold the new state when this runs.
    /// </summary>
    public void ApplyInfo(C_BlackMarketResponse response)
    {
        Refresh();
    }

    /// <summary>
    /// The pot just smashed is shown with what it held.
    /// </summary>
    public void ApplyInfo(C_HitPotResponse response)
    {
        Refresh();
        if (response.reward != null && response.reward.Count > 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(response.reward);
        }
    }

    public void ApplyInfo(C_CapturePotResponse response)
    {
        Refresh();
        if (response.reward != null && response.reward.Count > 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(response.reward);
        }
    }

    void Refresh()
    {
        C_BlackMarketInfo info = GameData.Instance.playerInfo.blackMarketInfo;
        for (int i = 0; i < potProps.Length; i++)
        {
            // Slots past the server's list get null and hide; pots past potProps.Length are not
            // shown.
            C_BlackMarketPot pot = i < info.potList.Count ? info.potList[i] : null;
            potProps[i].ApplyInfo(pot, pot != null && pot.id == info.showPlayerHitID);
        }
        npcPotProp.ApplyInfo(info.npcPot, false);
        // With three zero-price cost rows and hitNum 5 this gives -2, which the next line shows as
        // 0.
        int freeRest = BlackMarketConfigManager.GetBlackMarketFreeHitPotTimes() - info.hitNum;
        freeHitNumLabel.text = LSCManager.GetLS(LSInfo.免费砸罐次数) + " " + Mathf.Max(0, freeRest);
        captureNumLabel.text = info.captureNum.ToString();
        refreshNumLabel.text = info.refreshNum.ToString();
    }

    public void OnPotClicked(C_BlackMarketPot pot)
    {
        C_BlackMarketInfo info = GameData.Instance.playerInfo.blackMarketInfo;
        // This is a reference match, so only the same object as the stored npcPot counts as the
        // marketeer's pot.
        if (pot == info.npcPot)
        {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.您想要花费_钻夺取NPC的_吗), pot.price, ItemConfigManager.GetItemConfig(pot.item.ItemID).name), delegate
            {
                GameMain.instance.EnterWaitServerPanel();
                NetSender.instance.SEND_CAPTURE_POT(pot.id);
            }, null);
            return;
        }
        // A smashed pot sends nothing, and a fresh one is smashed without any confirmation.
        if (pot.isHit)
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_HIT_POT(pot.id);
    }

    public void OnRefreshBtnClicked()
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.刷新会重置所有罐子_您确定要花费_钻石_刷新吗), GameData.Instance.playerInfo.blackMarketInfo.refreshPrice), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_REFRESH_BLACKMARKET();
        }, null);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
