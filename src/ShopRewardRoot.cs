/*
 * Shows the results of a card draw. ApplyInfo fills the reward slots, plays the single-draw or
 * ten-draw effect and starts a 3-second timer. After that timer, Update reveals the rewards one at
 * a time. When OnFlyAnimationFinished is called for the revealed slot, it either sets
 * flyingAnimationFinished so the next Update reveals the next slot, or, for a full partner or
 * equipment card, opens a pop-up and halts the chain until GoOnAnimation restarts it. A blocking
 * plate from UIMain covers the screen while rewards are revealing. The static draw ID, times, icon
 * name and cost must be set before ApplyInfo or DrawCardAgain use them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Protocol;

public class ShopRewardRoot : MonoBehaviour
{
    public GameObject rewardRoot; //整个界面根节点
    public ShopRewardItem[] shopRewardItems; //抽卡后的奖品集合
    public GameObject shopRewardBtnObj; //一键抽卡按钮物体
    public UILabel drawAgainBtnLabel; //一键抽卡按钮上面的文字
    public UISprite consumeTypeIcon; //消费类型图片
    public UILabel consumeLabel; //消费量文字
    /// <summary>
    /// Static like the next three fields, so every instance shares them; DrawCardAgain sends this
    /// ID together with drawCardTimes.
    /// </summary>
    public static int drawCardID; //需要再抽一次的卡包ID
    public static int drawCardTimes; //再抽一次时候抽的次数
    public static string consumeIconTypeName; //抽卡消耗的Icon类型名字
    public static int consumeTokenNum; //抽卡消耗的代币数量
    public GameObject singleDrawEffectRoot; //单抽特效根节点
    public ParticleSystem[] singleDrawEffectParticleSystems; //单抽的特效数组
    public GameObject tenDrawEffectRoot; //十连抽特效根节点
    public ParticleSystem[] tenDrawEffectParticleSystems; //十连抽的特效数组

    /// <summary>
    /// Static count of rewards not yet revealed. The slot being revealed is itemCountrRecord -
    /// itemCount + 1, so with 10 rewards it walks slots 1 to 10 as this drops from 10 to 1.
    /// </summary>
    private static int itemCount; //剩余显示的奖品数量
    private static int maxItemCount; //本次抽了的总物品数量
    /// <summary>
    /// Holds the total reward count of this draw and stays fixed while itemCount counts down, so
    /// the two together give the current slot index.
    /// </summary>
    private int itemCountrRecord; //为了显示特效效果所以有的纪录件数的物品
    private int entireCardPoint; //entireCardRecord存了多少数据的点
    private int entireCardTypePoint; //entireCardType存了多少数据的点

    private List<GameObject> equipmentEntireCardPropList = new List<GameObject>();//装备实例集合
    private List<GameObject> retinueEntireCardPropList = new List<GameObject>();//伙伴实例集合

    private List<C_Item> retinueEntireCardList = new List<C_Item>(); //本次抽卡的伙伴类集合

    /// <summary>
    /// Sized 11, one entry per reward slot; Clear resets every entry to -1.
    /// </summary>
    private int[] entireCardRecord = new int[11]; //如果抽到了全card物品 纪录其index 其他则值为-1
    private int[] entireCardType = new int[11];   //如果抽到了全card物品 纪录其类别 0伙伴 1装备 其他则值为-1

    /// <summary>
    /// Lets DelayedShowSingleItem read the single reward after its delay.
    /// </summary>
    private C_DrawCardReward singleDrawCardRewardCache;//为了别的协程临时存储的奖品数量

    /// <summary>
    /// Set by the 3-second timer, by OnFlyAnimationFinished or by GoOnAnimation; Update consumes it
    /// and reveals at most one slot each time it is set.
    /// </summary>
    private bool flyingAnimationFinished; //奖品飞出动画结束依次控制下一个奖品的飞出

    /// <summary>
    /// Needs a non-empty reward list. A list of one uses slot 0, and a longer list uses slots 1 to
    /// Count, so shopRewardItems needs Count + 1 entries.
    /// </summary>
    public void ApplyInfo(C_DrawCardResponse result)
    {
        HideItem();
        drawAgainBtnLabel.text = string.Format(LSCManager.GetLS(LSInfo.再抽_次), drawCardTimes.ToString());
        consumeTypeIcon.spriteName = consumeIconTypeName;
        // Shows owned/required only for diamonds or item 50005; with any other icon name the cost
        // label keeps its previous text.
        if(consumeTypeIcon.spriteName == "CrystalIcon")
        {
            double num = GameData.Instance.playerInfo.Diamond;
            if (consumeTokenNum <= num)
            {
                consumeLabel.text = num.ToString() + "/" + consumeTokenNum.ToString();
            }
            else
            {
                // NGUI color tag that turns the count red when the player owns less than the cost,
                // for example 80/100.
                consumeLabel.text = "[FF0000]" + num.ToString() + "/" + consumeTokenNum.ToString();
            }
        }
        else if(consumeTypeIcon.spriteName =="50005")
        {
            double num = GameData.Instance.playerInfo.GetItemNum(50005);
            if (consumeTokenNum <= num)
            {
                consumeLabel.text = num.ToString() + "/" + consumeTokenNum.ToString();
            }
            else
            {
                consumeLabel.text = "[FF0000]" + num.ToString() + "/" + consumeTokenNum.ToString();
            }
        }

        entireCardPoint = 0;
        entireCardTypePoint = 0;

        // Destroys old instances and resets entireCardRecord before the new rewards are applied.
        Clear();

        if(result.drawCardRewardList.Count > 1)
        {
            for (int i = 0; i < result.drawCardRewardList.Count; i++)
            {
                // Offset by one because slot 0 is kept for the single draw; the slots start hidden
                // and are shown later by Update.
                shopRewardItems[i + 1].ApplyInfo(result.drawCardRewardList[i], this);
                shopRewardItems[i + 1].gameObject.SetActive(false);
            }
            singleDrawEffectRoot.SetActive(false);
            tenDrawEffectRoot.SetActive(true);
            for (int i = 0; i < tenDrawEffectParticleSystems.Length; i++)
            {
                tenDrawEffectParticleSystems[i].Play();
            }
        }
        else
        {
            // Single draw: the slot is filled now but only shown after the 0.8-second delay.
            shopRewardItems[0].ApplyInfo(result.drawCardRewardList[0], this);
            shopRewardItems[0].gameObject.SetActive(false);
            singleDrawCardRewardCache = result.drawCardRewardList[0];
            StartCoroutine(DelayedShowSingleItem());
            singleDrawEffectRoot.SetActive(true);
            tenDrawEffectRoot.SetActive(false);
            for(int i = 0; i < singleDrawEffectParticleSystems.Length; i++)
            {
                singleDrawEffectParticleSystems[i].Play();
            }
        }
        // Both itemCount and itemCountrRecord equal the reward count, so the first slot revealed
        // is slot 1.
        maxItemCount = itemCount = result.drawCardRewardList.Count;
        itemCountrRecord = result.drawCardRewardList.Count;
        // The plate blocks input during the reveal; the 3-second timer then sets
        // flyingAnimationFinished to start it.
        UIMain.Instance.ShowBafflePlate();
        StartCoroutine(DelayedShowItemsAnimation());
    }

    /// <summary>
    /// Waits 0.8 seconds, then shows and animates slot 0, hides the plate and applies the cached
    /// reward again now that the slot is active.
    /// </summary>
    private IEnumerator DelayedShowSingleItem()
    {
        yield return new WaitForSeconds(0.8f);
        shopRewardItems[0].gameObject.SetActive(true);
        shopRewardItems[0].GetComponent<Animation>().Play();
        UIMain.Instance.HideBafflePlate();
        shopRewardItems[0].ApplyInfo(singleDrawCardRewardCache, this);
        // Reward types 6 and 7 are full cards: type 6 records entireCardType 0 and type 7 records
        // 1, and both open the full-card pop-up.
        if (singleDrawCardRewardCache.type == 6||singleDrawCardRewardCache.type == 7)
        {
            entireCardRecord[0] = 100;
            if (singleDrawCardRewardCache.type == 6)
            {
                entireCardType[0] = 0;
                UIMain.Instance.PopUpGetEntireCardBox(singleDrawCardRewardCache.GetCItemVersion(), singleDrawCardRewardCache.isFragMent);
            }
            else
            {
                entireCardType[0] = 1;
                UIMain.Instance.PopUpGetEntireCardBox(singleDrawCardRewardCache.GetCItemVersion(), singleDrawCardRewardCache.isFragMent);
            }
        }
    }

    private IEnumerator DelayedShowItemsAnimation()
    {
        yield return new WaitForSeconds(3f);
        this.flyingAnimationFinished = true;
    }

    /// <summary>
    /// Reveals one slot each time the flag is set. For a multi-draw it shows slot itemCountrRecord
    /// - itemCount + 1 while itemCount is above zero, and hides the plate once itemCount reaches
    /// zero. For a single draw it only hides the plate, because DelayedShowSingleItem already
    /// showed slot 0.
    /// </summary>
    public void Update()
    {
        if (flyingAnimationFinished)
        {
            // Cleared first so that each setting of the flag reveals exactly one slot.
            flyingAnimationFinished = false;
            if (maxItemCount != 1)
            {
                if (itemCount > 0)
                {
                    shopRewardItems[itemCountrRecord - itemCount + 1].gameObject.SetActive(true);
                    shopRewardItems[itemCountrRecord - itemCount + 1].GetComponent<Animation>().Play();
                }
                else
                {
                    UIMain.Instance.HideBafflePlate();
                }
            }
            else
            {
                UIMain.Instance.HideBafflePlate();
            }
        }
    }

    /// <summary>
    /// Computes the slot index before itemCount is decremented, so it refers to the slot that was
    /// just revealed.
    /// </summary>
    public void OnFlyAnimationFinished()
    {
        // A full card stops the chain: the flag is not set, the effects are turned off and the
        // plate is hidden so it does not cover the pop-up, and GoOnAnimation resumes the reveal.
        if (shopRewardItems[itemCountrRecord - itemCount + 1].isEntireRetinueOrEquipment)
        {
            UIMain.Instance.PopUpGetEntireCardBox(shopRewardItems[itemCountrRecord - itemCount + 1].drawCardRewardCache.GetCItemVersion(),
                shopRewardItems[itemCountrRecord - itemCount + 1].drawCardRewardCache.isFragMent);
            singleDrawEffectRoot.SetActive(false);
            tenDrawEffectRoot.SetActive(false);
            UIMain.Instance.HideBafflePlate();//这个为了保证 如果是最后一个item还是很全的物品，那么在弹出物品的窗口之前 可以先把遮罩隐藏，免得遮掉物品
        }
        else
        {
            // Lets the next Update reveal the next slot, or hide the plate if this was the last
            // one.
            flyingAnimationFinished = true;
        }
        itemCount--;
    }

    /// <summary>
    /// Reveals all remaining slots 0.2 seconds apart without waiting for any callback. Full cards
    /// open their pop-up but do not pause the loop, and the plate is hidden at the end.
    /// </summary>
    private IEnumerator ShowItemsAnimation()
    {
        if (maxItemCount != 1)
        {
            while (itemCount > 0)
            {
                yield return new WaitForSeconds(0.2f);
                shopRewardItems[itemCountrRecord - itemCount + 1].gameObject.SetActive(true);
                shopRewardItems[itemCountrRecord - itemCount + 1].GetComponent<Animation>().Play();
                if(shopRewardItems[itemCountrRecord - itemCount + 1].isEntireRetinueOrEquipment)
                {
                    UIMain.Instance.PopUpGetEntireCardBox(shopRewardItems[itemCountrRecord - itemCount + 1].drawCardRewardCache.GetCItemVersion(), 
                        shopRewardItems[itemCountrRecord - itemCount + 1].drawCardRewardCache.isFragMent);
                    singleDrawEffectRoot.SetActive(false);
                    tenDrawEffectRoot.SetActive(false);
                }
                itemCount--;
            }
            UIMain.Instance.HideBafflePlate();
        }
        else
        {
            UIMain.Instance.HideBafflePlate();
        }
    }

    /// <summary>
    /// Destroys every object in both instance lists and empties them, clears the partner list and
    /// sets each entireCardRecord entry to -1.
    /// </summary>
    public void Clear()
    {
        if (equipmentEntireCardPropList != null)
        {
            for (int i = 0; i < equipmentEntireCardPropList.Count; i++)
            {
                Destroy(equipmentEntireCardPropList[i]);
            }
            equipmentEntireCardPropList.Clear();
        }

        if (retinueEntireCardPropList != null)
        {
            for (int i = 0; i < retinueEntireCardPropList.Count; i++)
            {
                Destroy(retinueEntireCardPropList[i]);
            }
            retinueEntireCardPropList.Clear();
        }

        retinueEntireCardList.Clear();

        for (int i = 0; i < entireCardRecord.Length; i++)
        {
            entireCardRecord[i] = -1;
        }
    }

    /// <summary>
    /// Resumes the reveal after a full-card pop-up: shows the plate again and sets the flag, so the
    /// next Update reveals the next slot or, if none remain, hides the plate.
    /// </summary>
    public void GoOnAnimation()
    {
        UIMain.Instance.ShowBafflePlate();
        flyingAnimationFinished = true;
    }

    /// <summary>
    /// Shows the wait panel and marks the card bag, then requests another draw with the static
    /// drawCardID and drawCardTimes.
    /// </summary>
    public void DrawCardAgain()
    {
        GameMain.instance.EnterWaitServerPanel();
        UIMain.Instance.theShopPanel.MarkCardBagDrawCardIDNum(drawCardID);
        NetSender.instance.SendDrawCard(drawCardID, drawCardTimes);
    }

    public void HideItem()
    {
        for (int i = 0; i < shopRewardItems.Length; i++)
        {
            shopRewardItems[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reopens the full-card pop-up for a reward slot that was clicked.
    /// </summary>
    public void OnEntireCardRewardItemClicked(C_DrawCardReward drawCardReward)
    {
        UIMain.Instance.PopUpGetEntireCardBox(drawCardReward.GetCItemVersion(), drawCardReward.isFragMent);
    }
}
