/*
 * Shows the VIP gift list for weekly, daily or one-time gifts. Each ApplyInfo overload picks the
 * matching claim sender and passes it with its list to ApplyGifts, which stores both and builds
 * the props. A claim remembers the gift and sends its ID through the stored sender. The server's
 * reply goes through the matching OnServerConfirmed to OnClaimConfirmed, which shows the reward,
 * marks that gift claimed and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// VIP gift page of the activity screen: gifts by VIP level, claimed once a week, once a day or
/// once ever. One page type serves the three kinds; each keeps how its claim is sent.
/// </summary>
public class VIPGiftActivity : MonoBehaviour
{
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public UILabel vipLevelLabel;

    List<C_VIPGiftItem> giftListCache = new List<C_VIPGiftItem>();
    /// <summary>
    /// Set by the last ApplyInfo, so a claim goes to the kind of gift shown last.
    /// </summary>
    Action<int> sendClaimAction;
    C_VIPGiftItem claimingGift;

    public void ApplyInfo(C_WeeklyGift inputInfo)
    {
        ApplyGifts(inputInfo.giftList, SendWeeklyClaim);
    }

    public void ApplyInfo(C_DailyGift inputInfo)
    {
        ApplyGifts(inputInfo.giftList, SendDailyClaim);
    }

    public void ApplyInfo(C_OnceGift inputInfo)
    {
        ApplyGifts(inputInfo.giftList, SendOnceClaim);
    }

    static void SendWeeklyClaim(int id)
    {
        NetSender.instance.SEND_WEEKLYGIFT(id);
    }

    static void SendDailyClaim(int id)
    {
        NetSender.instance.SEND_DAILYGIFT(id);
    }

    static void SendOnceClaim(int id)
    {
        NetSender.instance.SEND_ONCEGIFT(id);
    }

    void ApplyGifts(List<C_VIPGiftItem> inputGiftList, Action<int> inputSendClaim)
    {
        giftListCache = inputGiftList;
        sendClaimAction = inputSendClaim;
        theScrollView.ResetPosition();
        Refresh();
    }

    /// <summary>
    /// A gift is ready once the player's VIP level reaches the gift's.
    /// </summary>
    void Refresh()
    {
        int playerVIP = GameData.Instance.playerInfo.vipLevel;
        vipLevelLabel.text = string.Format(LSCManager.GetLS(LSInfo.VIP_0_级), playerVIP);
        thePropRoot.CreateProp(giftListCache.Count);
        for (int i = 0; i < giftListCache.Count; i++)
        {
            // A fresh local on each pass, so each prop's callback claims its own gift rather than
            // the last one.
            C_VIPGiftItem gift = giftListCache[i];
            thePropRoot.customPropList[i].GetComponent<TargetProgressProp>().ApplyInfo(string.Format(LSCManager.GetLS(LSInfo.达到VIP_0_), gift.vipLevel), playerVIP, gift.vipLevel, gift.reward, gift.claimed, delegate { Claim(gift); });
        }
    }

    void Claim(C_VIPGiftItem gift)
    {
        // Remembered so the reply can mark this gift; a second claim before the reply overwrites
        // it.
        claimingGift = gift;
        GameMain.instance.EnterWaitServerPanel();
        sendClaimAction(gift.id);
    }

    public void OnServerConfirmed(C_WeeklyGiftResponse response)
    {
        OnClaimConfirmed(response.reward);
    }

    public void OnServerConfirmed(C_DailyGiftResponse response)
    {
        OnClaimConfirmed(response.reward);
    }

    public void OnServerConfirmed(C_OnceGiftResponse response)
    {
        OnClaimConfirmed(response.reward);
    }

    void OnClaimConfirmed(List<C_Item> reward)
    {
        UIMain.Instance.PopUpGetItemPanel(reward);
        // A reply with no claim pending still shows the reward and rebuilds the list.
        if (claimingGift != null)
        {
            claimingGift.claimed = true;
            claimingGift = null;
        }
        Refresh();
    }
}
