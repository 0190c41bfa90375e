/*
 * Draws one rune slot of the retinue detail view and decides what a click on it does. ApplyInfo
 * picks one of five click states and sets the sprites to match. It decides from the equipped rune,
 * the rune the slot waits for, how many of that rune the player holds, and the player's runeMana.
 * OnGemSlotClicked reads the state. For three states it forwards the slot number and the waiting
 * rune to theRetinueDetailPanel; for Tips it opens the how-to-get tips. A click does nothing until
 * ApplyInfo has run, since the state starts as NoEffect.
 */
using UnityEngine;

public class EntourageDetailGemSlot : MonoBehaviour {


    /// <summary>
    /// One value per click behavior; ApplyInfo sets it and OnGemSlotClicked branches on it.
    /// </summary>
    enum GemSlotClickCallBackType
    {
        NoEffect,
        SimpleInLay,
        ComposeRune,
        Tips,
        SimplyInLayAndCannotInLay
    }

    public EntourageDetailPanel theRetinueDetailPanel;

    public int gemSlotNo;
    public UISprite gemSlotBack;
    public GameObject shinningBack;
    public UISprite gemInsertedSprite;
    public UISprite greenPlusSprite;
    public UISprite targetGemExpectedSprite;
    public GameObject noRuneMark;     //检查是否有符文

    /// <summary>
    /// The empty-slot path returns before updating this, but it also sets NoEffect, so the old
    /// value is never read.
    /// </summary>
    private int waitingRuneIDCache;

    GemSlotClickCallBackType gemSlotClickCallbackType = GemSlotClickCallBackType.NoEffect;

    /// <summary>
    /// 刷新
    /// </summary>
    /// <param name="runeID">符文ID</param>
    /// <param name="inputWaitingRuneID">待填充ID</param>
    /// <param name="makePixelPerfect">是否调整原来实际大小</param>
    public void ApplyInfo(int runeID,int inputWaitingRuneID,  bool makePixelPerfect)
    {
        //验证空槽
        if (runeID == -1 && inputWaitingRuneID == -1)
        {
            // Both IDs at -1 marks an empty slot that ignores clicks.
            gemSlotClickCallbackType = GemSlotClickCallBackType.NoEffect;
            gemInsertedSprite.gameObject.SetActive(false);
            greenPlusSprite.gameObject.SetActive(false);
            gemSlotBack.spriteName = "ItemBack";
            if (shinningBack != null)
                shinningBack.SetActive(false);

            if (targetGemExpectedSprite != null)
            {
                targetGemExpectedSprite.gameObject.SetActive(false);
                // noRuneMark is not null-checked here, so it must be assigned whenever
                // targetGemExpectedSprite is.
                noRuneMark.SetActive(false);
            }

            return;
        }

        waitingRuneIDCache = inputWaitingRuneID;
        // How many of the waiting rune the player holds; this chooses between inlay and compose
        // below.
        double runeNum = GameData.Instance.playerInfo.GetItemNum(inputWaitingRuneID);

        if (runeID > 0)     //如果穿戴了符文
        {
            // An equipped rune takes priority over the waiting rune, and a click goes to the
            // already-inlaid handler.
            gemSlotClickCallbackType = GemSlotClickCallBackType.SimplyInLayAndCannotInLay;
            
            gemInsertedSprite.gameObject.SetActive(true);
            greenPlusSprite.gameObject.SetActive(false);
            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(runeID);
            gemInsertedSprite.spriteName = itemConfig.icon.ToString();
            gemSlotBack.spriteName = "ItemBack_"+HelperTools.GetRarityName(itemConfig.rarity);

            if(shinningBack != null)
            {
                // Rarity 9 and above gets the shining back, tinted by rarity.
                if (itemConfig.rarity >= 9)
                {
                    shinningBack.SetActive(true);
                    HelperTools.SetShinningEffectColor(shinningBack, itemConfig.rarity);
                }
                else
                    shinningBack.SetActive(false);
            }

            if (makePixelPerfect)
                gemInsertedSprite.MakePixelPerfect();

            if (targetGemExpectedSprite != null)
            {
                targetGemExpectedSprite.gameObject.SetActive(false);
                noRuneMark.SetActive(false);
            }
            
        }
        else
        {
            if (targetGemExpectedSprite != null)
            {
                targetGemExpectedSprite.gameObject.SetActive(true);
                // The expected-rune sprite name is the waiting ID with "d" appended, e.g. ID 305
                // gives "305d".
                targetGemExpectedSprite.spriteName = inputWaitingRuneID.ToString() + "d";
            }
            if (runeNum > 0)
            {
                // Holding at least one of the waiting rune makes the slot an inlay target with a
                // green plus.
                gemSlotClickCallbackType = GemSlotClickCallBackType.SimpleInLay;
                
                gemInsertedSprite.gameObject.SetActive(false);
                greenPlusSprite.gameObject.SetActive(true);

                greenPlusSprite.spriteName = "greenPlus";
                if (makePixelPerfect)
                    greenPlusSprite.MakePixelPerfect();

                gemSlotBack.spriteName = "ItemBack";

                if (shinningBack != null)
                    shinningBack.SetActive(false);

                if(noRuneMark != null)
                    noRuneMark.SetActive(false);
            }
            else
            {
                gemSlotBack.spriteName = "ItemBack";

                if (shinningBack != null)
                    shinningBack.SetActive(false);

                if (inputWaitingRuneID == -1)
                {
                    gemSlotClickCallbackType = GemSlotClickCallBackType.NoEffect;
                    gemInsertedSprite.gameObject.SetActive(false);
                    greenPlusSprite.gameObject.SetActive(false);
                }
                else
                {
                    ItemConfigManager.ItemConfig targetRuneItem = ItemConfigManager.GetItemConfig(inputWaitingRuneID);

                    // With none held, composing needs runeMana of at least the rune's gemValue: 50
                    // mana against a gemValue of 40 gives ComposeRune, while 30 gives Tips.
                    if (GameData.Instance.playerInfo.runeMana >= targetRuneItem.gemValue)   //合成符文需要判断pvp点数是否够
                    {
                        gemSlotClickCallbackType = GemSlotClickCallBackType.ComposeRune;
                        gemInsertedSprite.gameObject.SetActive(false);
                        greenPlusSprite.gameObject.SetActive(true);

                        // The same plus sprite is reused and switched to yellow to mark composing.
                        greenPlusSprite.spriteName = "yellowPlus";
                        if (makePixelPerfect)
                            greenPlusSprite.MakePixelPerfect();

                        if (noRuneMark != null)
                            noRuneMark.SetActive(false);
                    }
                    else
                    {
						gemSlotClickCallbackType = GemSlotClickCallBackType.Tips;
                        gemInsertedSprite.gameObject.SetActive(false);
                        greenPlusSprite.gameObject.SetActive(false);

                        // In the Tips state noRuneMark is shown, and a click opens the tips for
                        // where to get the rune.
                        if (noRuneMark != null)
                            noRuneMark.SetActive(true);
                    }
                }
            }
        }
    }

    public void OnGemSlotClicked()
    {
        if (gemSlotClickCallbackType == GemSlotClickCallBackType.NoEffect)
            return;
        if (gemSlotClickCallbackType == GemSlotClickCallBackType.SimpleInLay)
        {
            if (theRetinueDetailPanel != null)
                theRetinueDetailPanel.OnGemSlotClickedForInLay(gemSlotNo, waitingRuneIDCache);
        }
        else if (gemSlotClickCallbackType == GemSlotClickCallBackType.ComposeRune)
        {
            if (theRetinueDetailPanel != null)
                theRetinueDetailPanel.OnGemSlotClickedForComposeGem(gemSlotNo, waitingRuneIDCache);
        }
        else if (gemSlotClickCallbackType == GemSlotClickCallBackType.Tips)
        {
            // Builds an item with Num 0 only to tell the tips panel which rune to describe.
            C_Item theItem = new C_Item();
            theItem.type = 4;
            theItem.ItemID = waitingRuneIDCache;
            theItem.Num = 0;
            UIMain.Instance.theTipsPanel.ShowHowToGetIt(theItem);
        }
        else if (gemSlotClickCallbackType == GemSlotClickCallBackType.SimplyInLayAndCannotInLay)
        {
            if (theRetinueDetailPanel != null)
                theRetinueDetailPanel.OnGemSlotClickedForAlreadyInLay(gemSlotNo, waitingRuneIDCache);
        }
    }
}
