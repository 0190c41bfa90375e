/*
 * One godhood slot in the deity pop-up grid. ApplyInfo stores the slot index, the retinue and the
 * godhood data, then derives one of four states from that data and the player's belief points. The
 * RecentState setter immediately shows the matching sprites through ApplyState. Clicks branch on
 * the stored state: a set godhood opens the refresh pop-up, an affordable empty slot asks to
 * insert one and sends the request, an unaffordable slot offers a jump to preaching, and a locked
 * slot names the rarity that opens it. ShowHint and HideHint drive the single hint owned by the
 * deity pop-up.
 */
using UnityEngine;

public class RetinueDetailDeityPopUpDeityProp : UICustomProp {

	private int slotIDCache;

    public UISprite deitySprite;
    public UISprite deityBack;
    public GameObject greenPlus;
    public GameObject yellowPlus;
    public GameObject lockMark;

    /// <summary>
    /// GreenPlus is an empty slot the player can pay for, and YellowPlus is an empty slot they
    /// cannot yet afford. Already is a slot with a godhood set. Locked is a slot with no data or a
    /// disabled godhood.
    /// </summary>
    private enum DeityPropState
    {
        GreenPlus, YellowPlus, Already, Locked,
    }

    private DeityPropState _recentState;
    /// <summary>
    /// Assigning this property is what refreshes the visuals, so state changes must go through it
    /// rather than through _recentState.
    /// </summary>
    private DeityPropState RecentState
    {
        get
        {
            return _recentState;
        }
        set
        {
            _recentState = value;
            ApplyState();

        }
    }
    private int indexCache;
    public int IndexCache
    {
        get
        {
            return indexCache;
        }
    }
    private C_Retinue retinueCache;
    private C_GodHoodInfo godHoodInfoCache;

    /// <summary>
    /// Belief cost of the slot, recomputed only when the slot is enabled but empty. The yellow-plus
    /// message and the insert check both read it.
    /// </summary>
    private int costCache;

    public void ApplyInfo(int index,C_Retinue inputRetinue,C_GodHoodInfo inputGodHoodInfo)
    {
        indexCache = index;
        retinueCache = inputRetinue;
        godHoodInfoCache = inputGodHoodInfo;

        // Locked covers both a missing entry, as for slots past the end of the retinue's godhood
        // list, and a disabled one.
        if (inputGodHoodInfo == null)
        {
            RecentState = DeityPropState.Locked;
        }
        else
        {
            if (!inputGodHoodInfo.enabled)
            {
                RecentState = DeityPropState.Locked;
            }
            else
            {
                if (!inputGodHoodInfo.set)
                {
                    // The cost comes from the level config keyed by the godhood's index. For
                    // example, with a cost of 50, 60 belief points give GreenPlus and 40 give
                    // YellowPlus.
                    costCache = DeityConfigManager.GetDeityLevelConfig(godHoodInfoCache.index).deityCost;
                    if (GameData.Instance.playerInfo.beliefInfo.beliefPoint >= costCache)
                    {
                        RecentState = DeityPropState.GreenPlus;
                    }
                    else
                    {
                        RecentState = DeityPropState.YellowPlus;
                    }
                }
                else
                {
                    RecentState = DeityPropState.Already;

                    DeityConfigManager.DeityConfig deityConfig = DeityConfigManager.GetDeityConfig(inputGodHoodInfo.ID);
                    deitySprite.spriteName = deityConfig.deityIcon;
                    // The frame behind the icon is chosen by the godhood's quality, and
                    // MakePixelPerfect resizes it to the new sprite's native size.
                    deityBack.spriteName = "DeityBack_" + inputGodHoodInfo.quality.ToString();
                    deityBack.MakePixelPerfect();

                }
            }
        }
    }

    /// <summary>
    /// Each state shows exactly one element, either the icon with its frame, the green plus, the
    /// yellow plus or the lock mark, and hides the rest.
    /// </summary>
    private void ApplyState()
    {
        switch (RecentState)
        {
            case DeityPropState.Already:
                {
                    deitySprite.gameObject.SetActive(true);
                    deityBack.gameObject.SetActive(true);
                    greenPlus.SetActive(false);
                    yellowPlus.SetActive(false);
                    lockMark.SetActive(false);
                }
                break;
            case DeityPropState.GreenPlus:
                {
                    deitySprite.gameObject.SetActive(false);
                    deityBack.gameObject.SetActive(false);
                    greenPlus.SetActive(true);
                    yellowPlus.SetActive(false);
                    lockMark.SetActive(false);
                }
                break;
            case DeityPropState.YellowPlus:
                {
                    deitySprite.gameObject.SetActive(false);
                    deityBack.gameObject.SetActive(false);
                    greenPlus.SetActive(false);
                    yellowPlus.SetActive(true);
                    lockMark.SetActive(false);
                }
                break;
            case DeityPropState.Locked:
                {
                    deitySprite.gameObject.SetActive(false);
                    deityBack.gameObject.SetActive(false);
                    greenPlus.SetActive(false);
                    yellowPlus.SetActive(false);
                    lockMark.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Acts on the state set by the last ApplyInfo, not on the player's current belief points.
    /// </summary>
    public void OnDeityPropClicked()
    {
        switch (RecentState)
        {
            case DeityPropState.Already:
                {
                    OnRefreshDeityBtnClicked();
                }
                break;
            case DeityPropState.GreenPlus:
                {
                    OnInsertDeityBtnClicked();
                }
                break;
            case DeityPropState.YellowPlus:
                {
                    // Shows the cost and the current points and offers a jump to the preaching
                    // screen. Cancel does nothing.
                    UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示),
                        string.Format(LSCManager.GetLS(LSInfo.需要花费_信仰当前拥有_信仰信仰点数在传教中获得是否立即前往),
                            costCache,GameData.Instance.playerInfo.beliefInfo.beliefPoint), 
                            LSCManager.GetLS(LSInfo.立即前往), LSCManager.GetLS(LSInfo.取消), OnJumpToPreachingBtnClicked, null);
                }
                break;
            case DeityPropState.Locked:
                {

                    // Tells the player which rarity opens this slot, derived from the slot index.
                    UIMain.Instance.PopUpSelfDisappearPopUpPanel(
                        string.Format(LSCManager.GetLS(LSInfo.进阶为_开启), GetRarityChinenseNameFromIndex(indexCache))
                        );

                }
                break;
        }
    }

	/// <summary>
	/// Maps the slot position to a rarity id in blocks: 0–1 give 7, 2–3 give 8, 4–7 give 9, 8–11
	/// give 10, 12–15 give 11, and anything else falls back to 7. Slot 5 therefore names rarity 9.
	/// The comparisons read indexCache.
	/// </summary>
	private string GetRarityChinenseNameFromIndex(int targetIndex)
	{
        if (indexCache <= 1) return HelperTools.GetRarityChineseName(7);
        if (indexCache <= 3) return HelperTools.GetRarityChineseName(8);
        if (indexCache <= 7) return HelperTools.GetRarityChineseName(9);
        if (indexCache <= 11) return HelperTools.GetRarityChineseName(10);
        if (indexCache <= 15) return HelperTools.GetRarityChineseName(11);

		return HelperTools.GetRarityChineseName(7);
	}

	private void OnInsertDeityBtnClicked()
	{
        Debug.LogError("OnInsertDeityBtnClicked called");

        // Points are checked again because they may have dropped since ApplyInfo chose GreenPlus.
        // If the player is short, the same offer as for YellowPlus is shown.
        if (GameData.Instance.playerInfo.beliefInfo.beliefPoint < costCache)
        {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示),
                     string.Format(LSCManager.GetLS(LSInfo.需要花费_信仰当前拥有_信仰信仰点数在传教中获得是否立即前往),
                         costCache, GameData.Instance.playerInfo.beliefInfo.beliefPoint),
                         LSCManager.GetLS(LSInfo.立即前往), LSCManager.GetLS(LSInfo.取消), OnJumpToPreachingBtnClicked, null);

        }
        else
        {

            // The set request is sent through OnInsertDeityBtnImpl only after the player confirms.
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示),
                          string.Format(LSCManager.GetLS(LSInfo.是否需要消耗_信仰点镶嵌一个神格当前拥有_信仰点), costCache, GameData.Instance.playerInfo.beliefInfo.beliefPoint), 
                          OnInsertDeityBtnImpl, null);
        }

	}

	private void OnRefreshDeityBtnClicked()
	{
        // The godhood at index 0 cannot be refreshed, so the refresh pop-up is never opened for
        // it.
        if (godHoodInfoCache.index == 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.初始神格不能刷新));
            return;
        }
        UIMain.Instance.theRetinueDetailPanel.theRefreshDeityPopUp.ApplyInfo(this.retinueCache, godHoodInfoCache);
	}


    //ActualOperations
    private void OnJumpToPreachingBtnClicked()
    {
        UIMain.Instance.FadeToUIState(UIState.PreachingState);
    }

    private void OnInsertDeityBtnImpl()
    {
        // The wait panel goes up before the request is sent, so input is held until the server
        // replies.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendGodHoodSetRequest(retinueCache.ItemID, godHoodInfoCache.index);
    }

    public void ShowHint()
    {
        // Only slots with a godhood set show a hint. Other states show nothing.
        if (RecentState == DeityPropState.Already)
        {
            UIMain.Instance.theRetinueDetailPanel.theDeityPopUp.theDeityHint.ApplyInfo(this, godHoodInfoCache);
        }
    }

    public void HideHint()
    {
        // Hides the shared hint whatever this slot's state and whichever slot the hint is attached
        // to.
        UIMain.Instance.theRetinueDetailPanel.theDeityPopUp.theDeityHint.Hide();
    }
}
