/*
 * Drives the retinue detail screen in two layouts: with the formation list on top, or full screen
 * without it. ApplyInfoWithTop and ApplyInfoNoTop switch the roots and the account panel and
 * record which layout was used, so ApplyLastEnterType can repeat it. Both then hand a retinue to
 * ApplyInfo, which fills every label, slot, skill icon and lock mark from configs and player data,
 * or blanks them for a null or empty retinue. The retinue shown is kept in operatingRetinueCache
 * and the formation slot in operatingFormationSlot. Button handlers read both to open other panels
 * or to send server requests after showing the wait panel, and RefreshScreen re-reads the retinue
 * to redraw.
 */
using UnityEngine;

public class EntourageDetailPanel : MonoBehaviour
{
    public EntourageDetailTopEntourageList theTopEntourageList;
    public UILabel resonanceLevelLabel;
    public UILabel starMarkLevelLabel;
    public RetinueDetailStarMarkPopUp theRetinueStarMarkPopUp;
    public RetinueDetailResonancePopUp theRetinueResonancePopUp;
    public UILabel battlePowerLabel;
    public EntourageStarRoot theStarRoot;
    public UILabel entourageNameLabel;
    public UILabel entourageLevelLabel;
    public EntourageDetailGemSlot[] gemSlots;
    public UILabel retinueSetInfoLabel;
    public RetinueAptitudeRoot theRetinueAptitudeRoot;
    public UILabel retinueAptitudeLabel;
    public UILabel retinueAttributeLabel;
    public GameObject retinueEmptySlotGO;
    public GameObject retinueRederingTextureGO;
    /// <summary>
    /// Retinue the screen currently shows. It is set at the start of every ApplyInfo call and set
    /// to null by OnReturnBtnClicked. It may be the blank placeholder from ApplyInfoWithTop rather
    /// than an owned retinue, so most handlers also test its ItemID.
    /// </summary>
    private C_Retinue operatingRetinueCache;
    public C_Retinue OperatingRetinueCache { get { return operatingRetinueCache; } }

    //Top Root is the root with the retinue formation line, that is the magic summon page.
    public GameObject retinueTopRoot;
    //Not top root is the full screen retinue detail view.
    public GameObject retinueNotTopRoot;
    //However the return btn with the background will also shown in not top root, so do not use that as bg for putting in return btn.
    public GameObject returnBtnShowingWhenRetinueTopIsNotShown;
    public GameObject bigBlackForTopExist;
    public GameObject bigBlackForTopNotExist;
    /// <summary>
    /// True after ApplyInfoWithTop and false after ApplyInfoNoTop; ApplyLastEnterType reads it to
    /// rebuild the same layout.
    /// </summary>
    private bool lastEnterWithTop;
    //Which formation the "portrait" sbutton with empty state or with existing retinue portrait is part of, we have to remember it to update it.
    public int operatingFormationSlot;
    public GameObject rankUpBtnGO;
    public GameObject oneBtnInsertBtnGO;

    public UISprite[] retinueSkillSprites;
    public GameObject[] retinueSkillLockedMark;
    public RetinueDetailRuneInsertPanel theRetinueRuneInsertPanel;
    public SingleAlertMark raiseUpSingleAlertMark;
    public RetinueDetailExclusiveEquipmentSlot theExclusiveEquipmentSlot;
    public RetinueDetailSoulContractRetinueSlot theSoulContractRetinueSlot;
    public UISprite retinueTypeIcon;
    public RetinueDetailDeityPopUp theDeityPopUp;
    public RetinueDetailRefreshDeityPopUp theRefreshDeityPopUp;
    public GameObject[] GOHideWhenNullRetinue;
    public UITexture retinueTexture;
    public UISprite retinueBorder;
    public UIScrollView[] bottomTwoScrollViews;
    public RetinueZoomInPanel theRetinueZoomInPanel;
    public GameObject deityBtn;

    /// <summary>
    /// Redraws with the layout last entered. The no-top path reuses the cached retinue object as it
    /// is, while the top path looks the retinue up again from the formation slot.
    /// </summary>
    public void ApplyLastEnterType()
    {
        if (lastEnterWithTop)
            ApplyInfoWithTop();
        else
            ApplyInfoNoTop(operatingRetinueCache);
    }
    /// <summary>
    /// Full-screen entry: shows the account panel, hides the formation list root and shows the
    /// separate return button, then draws the given retinue, which may be null.
    /// </summary>
    public void ApplyInfoNoTop(C_Retinue targetRetinue)
    {
        UIMain.Instance.theAccountPanel.SetActive(true);
        lastEnterWithTop = false;

        retinueTopRoot.SetActive(false);
        retinueNotTopRoot.SetActive(true);
        returnBtnShowingWhenRetinueTopIsNotShown.SetActive(true);

        ApplyInfo(targetRetinue);
    }
    /// <summary>
    /// Entry with the formation list. It takes the retinue from formation entry
    /// operatingFormationSlot, so SetRecentOperatingFormationSlot must run first when a different
    /// slot is wanted. The list is redrawn starting at formation entry 0, using the slot unlock
    /// table.
    /// </summary>
    public void ApplyInfoWithTop()
    {
        UIMain.Instance.theAccountPanel.SetActive(false);
        lastEnterWithTop = true;

        // A freshly built C_Retinue stands in when the slot holds no retinue id. ApplyInfo treats
        // it as empty unless its ItemID is positive.
        C_Retinue targetRetinue = new C_Retinue();
        if (GameData.Instance.playerInfo.retinueFormationList[operatingFormationSlot].retinueID > 0)
        {
            targetRetinue = GameData.Instance.playerInfo.GetRetinue(GameData.Instance.playerInfo.retinueFormationList[operatingFormationSlot].retinueID);
        }
        else
        {
            Debug.Log("player do not contain any retinue ==> show an empty retinue");
        }

        retinueTopRoot.SetActive(true);
        retinueNotTopRoot.SetActive(false);
        theTopEntourageList.ApplyInfoImple(0, GameDefine.rebornTimesNeededToUnlockSlot);
        returnBtnShowingWhenRetinueTopIsNotShown.SetActive(false);

        ApplyInfo(targetRetinue);
    }

    /// <summary>
    /// Fills the whole screen from one retinue. After either branch below, the scroll views are
    /// reset and the deity button follows feature availability.
    /// </summary>
    public void ApplyInfo(C_Retinue targetRetinue)
    {
        // Stored first because CheckRankUpBtnShowingState, called later in the full branch, reads
        // this cache instead of the argument.
        operatingRetinueCache = targetRetinue;

        //Set the little mark in entourage list row to correctly shown which is currently operating
        theTopEntourageList.UpdateHighLight(operatingFormationSlot);

        //Bonus from resonance and star mark
        resonanceLevelLabel.text = GameData.Instance.playerInfo.retinueResonanceLevel.ToString();
        starMarkLevelLabel.text = GameData.Instance.playerInfo.retinueStarMarkLevel.ToString();

        // Full branch only for a non-null retinue with ItemID above zero. Null, or an ItemID of
        // zero or less, takes the blank branch, which hides GOHideWhenNullRetinue, clears the
        // texts and empties the gem, equipment and soul contract slots.
        if (targetRetinue != null && targetRetinue.ItemID > 0)
        {
            //If the retinue is not an empty retinue
            for (int i = 0; i < GOHideWhenNullRetinue.Length; i++)
            {
                GOHideWhenNullRetinue[i].SetActive(true);
            }

            // Hides the retinue info pop-up whenever a real retinue is drawn;
            // OpenRetinueInfoPropRoot fills it again on request.
            UIMain.Instance.theRetinueInfoPopUp.gameObject.SetActive(false);

            //Config
            RetinueConfigManger.RetinueConfig targetRetinueConfigRetinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);

            //Level
            entourageLevelLabel.text = targetRetinue.LV.ToString();

            //Aptitute
            theRetinueAptitudeRoot.ApplyInfo(targetRetinue, targetRetinueConfigRetinueConfig);

            //Name
            RetinueConfigManger.RetinueRankConfig targetRetinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);
            // The displayed name combines the rank config's rankID with the retinue config's
            // prefix followed by its name.
            entourageNameLabel.text = HelperTools.AssembleRetinueName(targetRetinueRankConfig.rankID, targetRetinueConfigRetinueConfig.prefix + targetRetinueConfigRetinueConfig.name);

            theStarRoot.SetStarNum(targetRetinue.raise);

            //Gem
            for (int i = 0; i < gemSlots.Length; i++)
            {
                // The required rarity for slot i is the retinue config's entry for that slot plus
                // the rank config's entry, plus 59000. For example, entries 2 and 1 give 59003.
                // Both runeSlots arrays and runeInSlotList need at least gemSlots.Length entries.
                int needRarity = targetRetinueConfigRetinueConfig.runeSlots[i] + targetRetinueRankConfig.runeSlots[i] + 59000;
                gemSlots[i].ApplyInfo(targetRetinue.runeInSlotList[i], needRarity, true);
            }

            //Battle power
            BonusBattleInfo battleInfo = GameData.Instance.playerInfo.CalculateSingleRetinueBattleInfoWithAllBonus(targetRetinue);
            // battleInfo is computed once with all bonuses and feeds both the power label and the
            // attribute text further down.
            battlePowerLabel.text = HelperTools.TranslateDoubleToGString(battleInfo.battlePower);

            //Set info
            string setInfoString = "";
            // Set entries are joined in list order with no separator; an empty list leaves the
            // label blank.
            for (int i = 0; i < targetRetinue.retinueSetInfoList.Count; i++)
            {
                setInfoString += targetRetinue.retinueSetInfoList[i].ToString();
            }
            retinueSetInfoLabel.text = setInfoString;

            retinueAttributeLabel.text = battleInfo.GetChineseString();

            retinueEmptySlotGO.SetActive(false);
            retinueBorder.gameObject.SetActive(true);

            for (int i = 0; i < retinueSkillSprites.Length; i++)
            {
                retinueSkillSprites[i].gameObject.SetActive(true);
            }

            //Skill
            RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
            // Fixed icon layout: sprite 0 is the active skill, and sprites 1 to 3 are the first
            // three passive skills. The config therefore needs at least three passive skills, and
            // the array at least four sprites.
            retinueSkillSprites[0].spriteName = RetinueSkillConfigManager.GetRetinueActiveSkill(retinueConfig.retinueActiveSkill.SkillID).icon;
            retinueSkillSprites[1].spriteName = RetinueSkillConfigManager.GetRetinuePassiveSkill(retinueConfig.retinuePassiveSkill[0].SkillID).icon;
            retinueSkillSprites[2].spriteName = RetinueSkillConfigManager.GetRetinuePassiveSkill(retinueConfig.retinuePassiveSkill[1].SkillID).icon;
            retinueSkillSprites[3].spriteName = RetinueSkillConfigManager.GetRetinuePassiveSkill(retinueConfig.retinuePassiveSkill[2].SkillID).icon;

            //Texture
            HelperTools.SetRetinueTextures(retinueConfig.relatedPrefabName, retinueTexture);

            //Border
            retinueBorder.spriteName = retinueConfig.startRaise.ToString();
            
            //RankUp btn
            CheckRankUpBtnShowingState();

            // The raise alert mark follows the retinue's canRaise flag.
            raiseUpSingleAlertMark.ApplyInfo(targetRetinue.canRaise);

            theExclusiveEquipmentSlot.ApplyInfo(targetRetinue, targetRetinue.specialWeaponID);

            theSoulContractRetinueSlot.ApplyInfo(targetRetinue, targetRetinue.specialRetinueID);

            retinueTypeIcon.spriteName = targetRetinueConfigRetinueConfig.smallHeroType.ToString();

            theRetinueZoomInPanel.ApplyInfo(targetRetinue);
        }
        else
        {
            //Target retinue is null or empty retinue
            for (int i = 0; i < GOHideWhenNullRetinue.Length; i++)
            {
                GOHideWhenNullRetinue[i].SetActive(false);
            }

            entourageLevelLabel.text = string.Empty;

            theRetinueAptitudeRoot.Hide();

            entourageNameLabel.text = LSCManager.GetLS(LSInfo.点击添加随从);

            theStarRoot.SetStarNum(0);

            for (int i = 0; i < gemSlots.Length; i++)
            {
                // Passing -1 for both the rune and the required rarity marks each gem slot as
                // empty.
                gemSlots[i].ApplyInfo(-1, -1, true);
            }

            battlePowerLabel.text = "---";

            retinueSetInfoLabel.text = string.Empty;
            retinueAttributeLabel.text = string.Empty;
            retinueEmptySlotGO.SetActive(true);

            retinueBorder.gameObject.SetActive(false);

            for (int i = 0; i < retinueSkillSprites.Length; i++)
            {
                retinueSkillSprites[i].gameObject.SetActive(false);
            }

            // With no retinue, neither the rank-up nor the one-key insert button is offered. In
            // the full branch, exactly one of them shows.
            rankUpBtnGO.SetActive(false);
            oneBtnInsertBtnGO.SetActive(false);

            raiseUpSingleAlertMark.ApplyInfo(false);

            theExclusiveEquipmentSlot.ApplyInfo(null, 0);

            theSoulContractRetinueSlot.ApplyInfo(null, 0);
        }

        //Active skill lock
        if (targetRetinue != null && targetRetinue.ItemID > 0)
        {
            // Every lock mark is shown first, then each is hidden once rank reaches that skill's
            // unlock rank. Example: rank 5 with unlock ranks 1, 3, 6 and 9 hides marks 0 and 1 and
            // keeps marks 2 and 3. For an empty retinue this block is skipped, and the marks keep
            // their previous state.
            RetinueConfigManger.RetinueConfig targetRetinueConfigRetinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
            for (int i = 0; i < retinueSkillLockedMark.Length; i++)
            {
                retinueSkillLockedMark[i].SetActive(true);
            }
            if (targetRetinue.rank >= targetRetinueConfigRetinueConfig.retinueActiveSkill.SkillUnlockRank)
            {
                retinueSkillLockedMark[0].SetActive(false);
            }
            if (targetRetinue.rank >= targetRetinueConfigRetinueConfig.retinuePassiveSkill[0].SkillUnlockRank)
            {
                retinueSkillLockedMark[1].SetActive(false);
            }
            if (targetRetinue.rank >= targetRetinueConfigRetinueConfig.retinuePassiveSkill[1].SkillUnlockRank)
            {
                retinueSkillLockedMark[2].SetActive(false);
            }
            if (targetRetinue.rank >= targetRetinueConfigRetinueConfig.retinuePassiveSkill[2].SkillUnlockRank)
            {
                retinueSkillLockedMark[3].SetActive(false);
            }
        }

        // Scroll views go back to their start on every redraw, so a new retinue is not shown at
        // the old scroll offset.
        for (int i = 0; i < bottomTwoScrollViews.Length; i++)
        {
            bottomTwoScrollViews[i].ResetPosition();
        }

        //Check deity
        deityBtn.SetActive(FunctionVersionManager.Instance.DeityAvailable());
    }

    /// <summary>
    /// Shows the rank-up button only when every rune slot holds a rune id above zero; otherwise it
    /// shows the one-key insert button, so exactly one of the two is active. An empty slot list
    /// shows rank-up. It reads operatingRetinueCache, so it must run after ApplyInfo stores it.
    /// </summary>
    private void CheckRankUpBtnShowingState()
    {
        bool willShowRankUpBtn = true;
        for (int i = 0; i < operatingRetinueCache.runeInSlotList.Count; i++)
        {
            //<= 0 means no gem in the slot.
            if (operatingRetinueCache.runeInSlotList[i] <= 0)
            {
                willShowRankUpBtn = false;
            }
        }
        rankUpBtnGO.SetActive(willShowRankUpBtn);
        oneBtnInsertBtnGO.SetActive(!willShowRankUpBtn);
    }

    /// <summary>
    /// Only records the slot; nothing is redrawn until an ApplyInfo path runs.
    /// </summary>
    public void SetRecentOperatingFormationSlot(int formationSlot)
    {
        operatingFormationSlot = formationSlot;
    }

    /// <summary>
    /// Clears the cached retinue and resets the slot to 0 before leaving, so the next
    /// ApplyInfoWithTop starts from formation entry 0.
    /// </summary>
    public void OnReturnBtnClicked()
    {
        operatingRetinueCache = null;
        operatingFormationSlot = 0;
        UIMain.Instance.ReturnToLastUIState();
    }

    /// <summary>
    /// Opens the retinue list for the current slot when a swap is possible or any retinue object is
    /// cached. The placeholder from ApplyInfoWithTop is non-null, so it also takes this branch.
    /// Otherwise a VIP pop-up offers a new retinue.
    /// </summary>
    public void OnChangeEntourageBtnClicked()
    {
        if (HaveEntourageToChange() || OperatingRetinueCache != null)
        {
            UIMain.Instance.FadeToRetinueListPanelForChangingRetinue(operatingFormationSlot);
        }
        else
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDoUWantANewRetinue();
        }
    }

    /// <summary>
    /// Returns true on the first check that passes. The checks are: a VIP first claim is available
    /// or already claimed; an owned retinue has relatedFormationID below 0; or some crack item's
    /// retinue is not yet owned while the player holds at least its needCrackNum items. Otherwise
    /// it returns false.
    /// </summary>
    public bool HaveEntourageToChange()
    {
        if (GameData.Instance.playerInfo.VIPFirstCanClaim || GameData.Instance.playerInfo.VIPFirstHasClaimed)
        {
            //Temporary way of checking, till the VIP first claim panel opens.
            return true;
        }

        for (int i = 0; i < GameData.Instance.playerInfo.retinueList.Count; i++)
        {
            if (GameData.Instance.playerInfo.retinueList[i].relatedFormationID < 0)
            {
                return true;
            }
        }

        // Check if any retinue which can be cracked.
        for (int i = 0; i < ItemConfigManager.itemConfigList.Count; i++)
        {
            if (ItemConfigManager.itemConfigList[i].itemType == (int)ItemType.CRACK)
            {
                int itemID = ItemConfigManager.itemConfigList[i].ID;
                RetinueConfigManger.RetinueConfig targetConfig = RetinueConfigManger.GetRetinueConfigForTargetCrack(itemID);
                int needItemNum = targetConfig.needCrackNum;
                // Example: with needCrackNum 30, holding 45 items makes itemNumEnough true, while
                // 29 would not.
                double currentItemNum = GameData.Instance.playerInfo.GetItemNum(itemID);
                bool itemNumEnough = false;
                if (currentItemNum >= needItemNum)
                {
                    itemNumEnough = true;
                }

                // notHave turns true when an owned retinue matches the config ID, so the return
                // below needs a retinue the player does not own yet.
                bool notHave = false;
                for (int j = 0; j < GameData.Instance.playerInfo.retinueList.Count; j++)
                {
                    if (GameData.Instance.playerInfo.retinueList[j].ItemID == targetConfig.ID)
                    {
                        notHave = true;
                    }
                }

                if (!notHave && itemNumEnough)
                {
                    return true;
                }
            }
        }

        return false;
    }

    public void OnStrengthenBtnClicked()
    {
        // Proceeds only for a cached retinue whose ItemID is not -1.
        if (operatingRetinueCache != null && operatingRetinueCache.ItemID != -1)
        {
            UIMain.Instance.FadeToRetinueStrengthenPanel(operatingRetinueCache);
        }
    }

    public void OnRaiseupBtnClicked()
    {
        // Raising is offered only once its function is unlocked and a retinue with ItemID other
        // than -1 is cached.
        if (HelperTools.CheckFunctionUnlocked((int)RawFunctionOpenType.星阶))
        {
            if (operatingRetinueCache != null && operatingRetinueCache.ItemID != -1)
            {
                UIMain.Instance.FadeToRetinueRaisePanel(operatingRetinueCache);
            }
        }
    }

    /// <summary>
    /// Applies the same rule as CheckRankUpBtnShowingState: every rune slot must hold a rune above
    /// zero. The rank config for the current rank then supplies needPlayerRebornTimes. If the
    /// player's reborn count reaches it, the wait panel opens and a rank-up request goes out for
    /// this retinue and rank. Otherwise a message states the required count.
    /// </summary>
    public void OnRankupBtnClicked()
    {
        if (HelperTools.CheckFunctionUnlocked((int)RawFunctionOpenType.进阶))
        {
            if (operatingRetinueCache != null && operatingRetinueCache.ItemID != -1)
            {
                bool couldRankUp = true;
                for (int i = 0; i < operatingRetinueCache.runeInSlotList.Count; i++)
                {
                    if (operatingRetinueCache.runeInSlotList[i] <= 0)
                    {
                        couldRankUp = false;
                    }
                }

                if (couldRankUp)
                {
                    RetinueConfigManger.RetinueRankConfig targetRetinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(operatingRetinueCache.rank);
                    if (GameData.Instance.playerInfo.rebornTimes >= targetRetinueRankConfig.needPlayerRebornTimes)
                    {
                        GameMain.instance.EnterWaitServerPanel();
                        NetSender.instance.Send_RetinueRankUp(operatingRetinueCache.ItemID, operatingRetinueCache.rank, 1);
                    }
                    else
                    {
                        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.无法进阶), string.Format(LSCManager.GetLS(LSInfo.转生次数不足_需要_转才能进阶), targetRetinueRankConfig.needPlayerRebornTimes));
                    }
                }
                else
                {
                    UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.符文没镶满), LSCManager.GetLS(LSInfo.请先去镶满好么别闹));
                }
            }
        }
    }

    /// <summary>
    /// Only a null cache is filtered out; otherwise the wait panel opens and a one-key insert
    /// request is sent for the cached ItemID.
    /// </summary>
    public void OnOneBtnInsertBtnClicked()
    {
        if (operatingRetinueCache != null)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.Send_RetinueInLayOneKey(operatingRetinueCache.ItemID, 1);
        }
    }

    /// <summary>
    /// Redraws after a change. It refreshes the list's alerts and the global alerts, closes the
    /// rune insert panel, then looks the retinue up again by ItemID, so the screen shows the
    /// current copy from player data rather than the cached object. With nothing cached, it falls
    /// back to the main UI state.
    /// </summary>
    public void RefreshScreen()
    {
        if(operatingRetinueCache != null)
        {
            theTopEntourageList.UpdateAlertOnSingleRetinue();
            UIMain.Instance.UpdateAlerts();
            theRetinueRuneInsertPanel.Close();
            ApplyInfo(GameData.Instance.playerInfo.GetRetinue(operatingRetinueCache.ItemID));
        }
        else
        {
            UIMain.Instance.FadeToUIState(UIState.MainState);
        }
    }

    private void UnAttend()
    {

    }

    public void OnGemSlotClickedForInLay(int runeSlotNo, int waitingRuneID)
    {
        // Opens the insert panel for the cached retinue, the clicked slot and the offered rune.
        theRetinueRuneInsertPanel.PopUp(operatingRetinueCache, runeSlotNo, waitingRuneID, true);
    }

    public void OnGemSlotClickedForAlreadyInLay(int runeSlotNo, int waitingRuneID)
    {
        // A temporary single rune item is built only to show a reward-style tip for the rune
        // already in the slot.
        C_Item tempItem = new C_Item();
        tempItem.ItemID = waitingRuneID;
        tempItem.type = (byte)ItemType.Rune;
        tempItem.Num = 1;
        UIMain.Instance.ShowTips(tempItem, TipsFromScreenType.Reward);
    }

    /// <summary>
    /// These caches link the confirm box to the server reply. OnGemSlotClickedForComposeGem sets
    /// them, ComposeGemImple sends the cached rune id, and OnRuneComposeResult inserts the result
    /// into the cached slot. A second click before the reply overwrites both.
    /// </summary>
    int gemSlotNoCache;
    int waitingRuneIDCache;
    /// <summary>
    /// Asks for confirmation, showing the rune's gemValue cost, its name and the player's current
    /// rune mana. Only the confirm button runs ComposeGemImple.
    /// </summary>
    public void OnGemSlotClickedForComposeGem(int gemSlotNo, int waitingRuneID)
    {
        gemSlotNoCache = gemSlotNo;
        waitingRuneIDCache = waitingRuneID;
        ItemConfigManager.ItemConfig theConfig = ItemConfigManager.GetItemConfig(waitingRuneID);
        string runeName = theConfig.name;
        double gemMaxManaCost = theConfig.gemValue;
        double currentPlayerRuneMana = GameData.Instance.playerInfo.runeMana;
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.符文合成), string.Format(LSCManager.GetLS(LSInfo.您当前拥有_符能_是否要消耗_符能_生成_), HelperTools.TranslateDoubleToGString(gemMaxManaCost), runeName, HelperTools.TranslateDoubleToGString(currentPlayerRuneMana)), ComposeGemImple, null);
    }

    private void ComposeGemImple()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RuneCompose(waitingRuneIDCache, 1);
    }

    /// <summary>
    /// Chains the compose reply into an inlay request: the newly made runeID goes into slot
    /// gemSlotNoCache of the cached retinue, with the wait panel shown again.
    /// </summary>
    public void OnRuneComposeResult(C_RuneComposeResult result)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RetinueRunesInLayRequest(operatingRetinueCache.ItemID, gemSlotNoCache, result.runeID);
    }

    /// <summary>
    /// Fills the info pop-up only for a cached retinue with a positive ItemID. A placeholder logs
    /// an error, and nothing opens.
    /// </summary>
    public void OpenRetinueInfoPropRoot()
    {
        if (operatingRetinueCache != null)
        {
            if (operatingRetinueCache.ItemID > 0)
            {
                UIMain.Instance.theRetinueInfoPopUp.ApplyInfo(operatingRetinueCache);
            }
            else
            {
                Debug.LogError("operatingRetinueCache.ItemID <= 0");
            }
        }
    }

    public void OnRetinueResonanceBtnClicked()
    {
        theRetinueResonancePopUp.ApplyInfo();
    }

    public void OnRetinueStarMarkBtnClicked()
    {
        theRetinueStarMarkPopUp.ApplyInfo();
    }

    public void OnApplyToTournamentBtnClicked()
    {
        // Logs every formation entry's formation and retinue id, then sends the full formation
        // list in one request.
        GameMain.instance.EnterWaitServerPanel();
        for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++)
        {
            int tempFormationID = GameData.Instance.playerInfo.retinueFormationList[i].formationID;
            int tempRetinueID = GameData.Instance.playerInfo.retinueFormationList[i].retinueID;
            Debug.Log("formationID = " + tempFormationID + " retinueID = " + tempRetinueID);
        }

        NetSender.instance.SendArenaFormationChange(GameData.Instance.playerInfo.retinueFormationList);
    }

    public void OnRetinueRenderingTextureClicked()
    {
        // The zoom panel object is activated before ZoomIn runs on it.
        theRetinueZoomInPanel.gameObject.SetActive(true);
        theRetinueZoomInPanel.ZoomIn();
    }

    public void OnRetinueZoomInBgClicked()
    {
        theRetinueZoomInPanel.ZoomOut();
    }

    /// <summary>
    /// Requires the feature to be unlocked and the cached retinue to be at rank 22 or above. Below
    /// that, a self-closing note names the rarity needed.
    /// </summary>
    public void OnDeityBtnClicked()
    {
        if (HelperTools.CheckFunctionUnlocked((int)RawFunctionOpenType.神谕))
        {
            if (operatingRetinueCache.rank >= 22)
            {
                theDeityPopUp.ApplyInfo(OperatingRetinueCache);
            }
            else
            {
                UIMain.Instance.PopUpSelfDisappearPopUpPanel(string.Format(LSCManager.GetLS(LSInfo.进阶为_开启), HelperTools.GetRarityChineseName((int)ItemRarity.Black)));
            }
        }
    }

    /// <summary>
    /// Redraws only the aptitude part from the cached retinue and its config, leaving the rest of
    /// the screen as it is.
    /// </summary>
    public void RefreshRetinueAptitudeRoot()
    {
        // Decided to use ap config to refresh the Aptitude Root instead of refreshing the whole retinue.
        RetinueConfigManger.RetinueConfig targetRetinueConfigRetinueConfig = RetinueConfigManger.GetRetinueConfig(operatingRetinueCache.ItemID);
        theRetinueAptitudeRoot.ApplyInfo(operatingRetinueCache, targetRetinueConfigRetinueConfig);
    }

    /// <summary>
    /// Forwards to OnDeityBtnClicked with no other effect.
    /// </summary>
    public void Tutorial116_OnDeityBtnClicked()
    {
        OnDeityBtnClicked();
    }

    public void UpdateOperatingRetinueCache(C_Retinue newRetinue)
    {
    }
}
