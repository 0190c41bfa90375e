/*
 * The equipment detail screen. ApplyInfo is the central refresh: it caches the weapon and the
 * change-button flag, then fills level, aptitude, stars, gem slots, mystery stones, bonus text,
 * set info and battle power. It also toggles the rank-up, one-click insert and arrow objects. Gem
 * slot states come from CheckGemSlotState and FindLesserGemForTargetGem, which read
 * operatingEquipmentCache and player data. OnGemSlotClicked stores the slot and target gem that
 * OnGemComposeResult later sends in an inlay request. RefreshScreen reloads the weapon from player
 * data and reapplies everything.
 */
using UnityEngine;

public class EquipmentDetailPanel : MonoBehaviour 
{
    public UILabel battlePowerLabel;
    public EquipmentStarRoot theStarRoot;


    public UILabel equipmentNameLabel;
    public UILabel equipmentLevelLabel;

    public EquipmentDetailDraggableEquipment theDraggableEquipment;
    public EquipmentDetailGemSlot[] gemSlots;
    public EquipmentDetailMysteryStoneSlot mysteryStoneSlot1;
    public EquipmentDetailMysteryStoneSlot mysteryStoneSlot2;
    
    public UISprite equipmentIconSprite;
    public UISprite equipmentRaritySprite;

    public UILabel equipmentSetInfoLabel;
    public UILabel equipmentAttributeLabel;

    public RetinueAptitudeRoot theAptitudeRoot;
    public UILabel anotherEquipmentAttributeLabel;

    /// <summary>
    /// ApplyInfo sets this and targetEquipmentCache to the same weapon. Different handlers read one
    /// or the other.
    /// </summary>
    C_Weapon operatingEquipmentCache;
    /// <summary>
    /// OnGemSlotClicked writes this and OnGemComposeResult reads it, so a compose result is
    /// inserted into the slot clicked last.
    /// </summary>
    int operatingGemSlotNum;
    /// <summary>
    /// This is written in OnGemSlotClicked only when the compound panel opens, and it is read by
    /// OnGemComposeResult.
    /// </summary>
    int targetGemCompoundIDCache;

    public GameObject changeEquipmentBtn;

    C_Weapon targetEquipmentCache;
    /// <summary>
    /// This is reused by ApplyInfoUsingCache, RefreshScreen and the arrow handlers, so the button
    /// and arrows stay consistent across redraws.
    /// </summary>
    public bool showChangeEquipmentbtnCache;
    public EquipmentDetailGemCompoundPanel theGemCompoundPanel;
    public EquipmentDetailGemInsertPanel theGemInsertPanel;

    public GameObject rankUpBtnGO;
    public GameObject oneBtnInsertBtnGO;

    public SingleAlertMark equipmentRaiseAlertMark;

    public EquipmentDetailEnchantDetailRoot theEnchantDetailRoot;

    public GameObject leftArrow;
    public GameObject rightArrow;

    /// <summary>
    /// This redraws the cached weapon object as-is. RefreshScreen, by contrast, first fetches the
    /// weapon again from player data.
    /// </summary>
    public void ApplyInfoUsingCache()
    {
        ApplyInfo(targetEquipmentCache, showChangeEquipmentbtnCache);
    }

    public void ApplyInfo(C_Weapon targetEquipment,bool showChangeEquipmentBtn)
    {
        targetEquipmentCache = targetEquipment;
        showChangeEquipmentbtnCache = showChangeEquipmentBtn;
        changeEquipmentBtn.SetActive(showChangeEquipmentBtn);
        // This must be set before the gem loop and CheckRankUpBtnShowingState, because both read
        // it rather than the parameter.
        operatingEquipmentCache = targetEquipment;
        EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetEquipment.ItemID);

        //LV
        equipmentLevelLabel.text = targetEquipment.LV.ToString();


        //RetinueAptitude
        theAptitudeRoot.ApplyInfo(targetEquipment, equipmentConfig);

        theDraggableEquipment.ApplyInfo(targetEquipment);


        //fill star num
        theStarRoot.SetStarNum(targetEquipment.raise);

        //fill the Gem Inserted
        bool allGemSlotsInserted = true;
        // The loop indexes the weapon's gemSlotList and the config's gemSlots by the UI slot
        // count. Both must therefore have at least gemSlots.Length entries.
        for (int i = 0; i < gemSlots.Length; ++i)
        {
            int targetGemItemID =-1;
            double gemEssenceNeeded = 0;
            EquipmentDetailPanel.GemSlotState targetGemSlotState = CheckGemSlotState(i, out targetGemItemID,out gemEssenceNeeded);
            // ApplyInfo must run before ApplyGemSlotState, because it hides the plus sprite that
            // the state call may re-show.
            gemSlots[i].ApplyInfo(targetEquipment.gemSlotList[i],equipmentConfig.gemSlots[i]);

            gemSlots[i].ApplyGemSlotState(targetGemSlotState,targetGemItemID,gemEssenceNeeded);
            // The flag stays true only if every slot is already filled. An empty gemSlots array
            // also leaves it true.
            if (targetGemSlotState != EquipmentDetailPanel.GemSlotState.InsertGem)
            {
                allGemSlotsInserted = false;
            }
        }

        //fill Mystery Stone
        mysteryStoneSlot1.ApplyInfo(targetEquipment.mysteryStoneID1, targetEquipment);
        mysteryStoneSlot2.ApplyInfo(targetEquipment.mysteryStoneID2, targetEquipment);

        //Fill Bonus
        BonusBattleInfo bonus = BattleLogic.CalculateSingleEquipmentBonus(targetEquipment);
        equipmentAttributeLabel.text = bonus.GetChineseString();
        // From rank 2 upward the weapon's own special effect is shown in one color. A lower rank
        // instead previews the rank-2 effect in grey, using a fresh copy so the cached weapon's
        // rank field is untouched.
        if (targetEquipment.rank > 1)
        {
            anotherEquipmentAttributeLabel.text = "[FFD995]" + HelperTools.GetWeaponSpecailEffectChineseString(targetEquipment);
        }
        else
        {
            C_Weapon clonedWeapon = new C_Weapon();
            clonedWeapon.Copy(targetEquipment);
            clonedWeapon.rank = 2;
            anotherEquipmentAttributeLabel.text = "[808080]" + HelperTools.GetWeaponSpecailEffectChineseString(clonedWeapon);
        }
        
        //Fill Set Info
        string setInfoStr = string.Empty;
        // Set entries are concatenated with no separator added.
        for (int i = 0; i < targetEquipment.setInfoList.Count; ++i)
        {
            setInfoStr += targetEquipment.setInfoList[i].ToString();
        }
        equipmentSetInfoLabel.text = setInfoStr;
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(bonus.battlePower);

        CheckRankUpBtnShowingState();

        // The tutorial check runs only when every gem slot is filled.
        if (allGemSlotsInserted)
        {
            TutorialManager.Instance.CheckTutorial(27, true);
        }

        equipmentRaiseAlertMark.ApplyInfo(targetEquipment.canRaise);

        theEnchantDetailRoot.ApplyInfo(targetEquipment);

        // The left and right arrows follow the same flag as the change-equipment button.
        if (!showChangeEquipmentBtn)
        {
            leftArrow.SetActive(false);
            rightArrow.SetActive(false);
        }
        else
        {
            leftArrow.SetActive(true);
            rightArrow.SetActive(true);
        }
    }

    /// <summary>
    /// Rank-up is offered only when every gemSlotList entry is positive; otherwise the one-click
    /// insert button shows instead. An empty list counts as full. This checks the weapon's list
    /// length, not the UI slot count.
    /// </summary>
    void CheckRankUpBtnShowingState()
    {
        bool allGemSlotsFull = true;
        for (int i = 0; i < operatingEquipmentCache.gemSlotList.Count; ++i)
        {
            if (operatingEquipmentCache.gemSlotList[i] <= 0 )
            {
                allGemSlotsFull = false;
            }
        }

        rankUpBtnGO.SetActive(allGemSlotsFull);
        oneBtnInsertBtnGO.SetActive(!allGemSlotsFull);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnChangeEquipmentBtnClicked()
    {
        UIMain.Instance.FadeToEquipmentListChangeEquipmentPanel(operatingEquipmentCache.equipmentType);
    }

    public void OnStrengthenBtnClicked()
    {
        UIMain.Instance.FadeToEquipmentStrengthenPanel(operatingEquipmentCache);
    }

    public void OnRaiseupBtnClicked()
    {
        // The raise panel opens only when unlock check 2 passes. Otherwise the click does nothing.
        if (HelperTools.CheckFunctionUnlocked(2))
        {
            UIMain.Instance.FadeToEquipmentRaiseUpPanel(operatingEquipmentCache);
        }
    }

    public void OnRankupBtnClicked()
    {
        bool allGemSlotsFull = true;

        if (allGemSlotsFull)
        {
            // The rank config is looked up for the current rank. For example, with
            // needPlayerRebornTimes 3 and rebornTimes 2, the message box shows with 3 formatted
            // into the text.
            EquipmentConfigManger.EquipmentRankConfig equipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(operatingEquipmentCache.rank);
            if (GameData.Instance.playerInfo.rebornTimes >= equipmentRankConfig.needPlayerRebornTimes)
            {
                OnRankUpBtnClickedImpl();
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.无法进阶),string.Format(LSCManager.GetLS(LSInfo.转生次数不足_需要_转才能进阶),equipmentRankConfig.needPlayerRebornTimes));
            }
        }
        else
        {
            Debug.LogError("This is not supposed to happen");
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.宝石没镶满), LSCManager.GetLS(LSInfo.请先去镶满好么别闹));
        }
    }

    /// <summary>
    /// The wait panel is raised before sending, so the user is blocked until the server replies.
    /// </summary>
    public void OnOneBtnInsertBtnClicked()
    {
        Debug.LogWarning("EquipmentDetailPanel OnOneBtnInsertBtnClicked called");
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_WeaponInLayOneKey(operatingEquipmentCache.ItemID, 1);
    }

    private void OnRankUpBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_WEAPON_RANKUP(operatingEquipmentCache.ItemID, 1);
    }

    private void UnEquip()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_WEAPON_UNEQUIP(operatingEquipmentCache.ItemID);
    }

    public void OnChangeBtnClicked()
    {

    }

    /// <summary>
    /// These are the results of CheckGemSlotState. InsertGem is returned when the slot already
    /// holds a gem.
    /// </summary>
    public enum GemSlotState
    {
        InsertGem,
        DirectInsertAvailable,
        CompoundAndInsertAvailable,
        GemEssenceNotEnough,
        NotEvenHaveABaseGem
    }

    /// <summary>
    /// The checks run in order: a filled slot gives InsertGem; owning the target gem gives
    /// DirectInsertAvailable; otherwise the method looks for an owned lower-rank gem of the slot's
    /// color. The essence cost is the difference in gemValue, checked against Energy. For example,
    /// with target gemValue 100 and lesser gemValue 30, the cost is 70; with Energy 50 the result
    /// is GemEssenceNotEnough and the output is 70. Finding no lesser gem gives
    /// NotEvenHaveABaseGem.
    /// </summary>
    GemSlotState CheckGemSlotState(int gemSlotNo, out int targetGemItemID, out double outputGemEssenceNumNeeded)
    {
        if (operatingEquipmentCache.gemSlotList[gemSlotNo] > 0)
        {
            targetGemItemID = -1;
            outputGemEssenceNumNeeded = 0;
            return GemSlotState.InsertGem;
        }
        else
        {
            //找到它理想中的镶嵌宝石
            targetGemItemID = HelperTools.GetTargetGemNeededForInsert(operatingEquipmentCache, gemSlotNo);
            // The shortfall output stays 0 on every path except GemEssenceNotEnough.
            outputGemEssenceNumNeeded = 0;
            double currentTargetGemNum = GameData.Instance.playerInfo.GetItemNum(targetGemItemID);
            if (currentTargetGemNum > 0)
            {
                return GemSlotState.DirectInsertAvailable;
            }
            else
            {
                int lesserGemForCompoundItemID = FindLesserGemForTargetGem(EquipmentConfigManger.GetEquipmentConfig(operatingEquipmentCache.ItemID).gemSlots[gemSlotNo],operatingEquipmentCache.rank);
                if (lesserGemForCompoundItemID > 0)
                {
                    ItemConfigManager.ItemConfig targetGemConfig = ItemConfigManager.GetItemConfig(targetGemItemID);
                    ItemConfigManager.ItemConfig lesserGemConfig = ItemConfigManager.GetItemConfig(lesserGemForCompoundItemID);
                    double essenceNeeded = targetGemConfig.gemValue - lesserGemConfig.gemValue;
                    if (GameData.Instance.playerInfo.Energy >= essenceNeeded)
                    {
                        return GemSlotState.CompoundAndInsertAvailable;
                    }
                    else
                    {
                        outputGemEssenceNumNeeded = essenceNeeded;
                        return GemSlotState.GemEssenceNotEnough;
                    }
                }
                else
                {
                    return GemSlotState.NotEvenHaveABaseGem;
                }          
            }
        }
    }

    /// <summary>
    /// This follows the same order as CheckGemSlotState but opens popups instead of returning a
    /// state. A filled slot shows tips for the helper's target gem ID, an owned target opens the
    /// insert panel, and otherwise the compound panel opens with the lesser gem. Essence is not
    /// checked here, because the slot's OnClick intercepts both shortage states before calling
    /// this.
    /// </summary>
    public void OnGemSlotClicked(int gemSlotNo)
    {
        operatingGemSlotNum = gemSlotNo;
        Debug.LogWarning("OnGemSlotClicked called gemSlotNo = " + gemSlotNo);
        //显示插槽信息
        int targetGemItemID = HelperTools.GetTargetGemNeededForInsert(operatingEquipmentCache,gemSlotNo);
        //显示该宝石信息
        if (operatingEquipmentCache.gemSlotList[gemSlotNo] > 0)
        {
            C_Item tmpItem = new C_Item();
            tmpItem.ItemID = targetGemItemID;
            tmpItem.type = 3;
            tmpItem.Num = 1;
            UIMain.Instance.ShowTips(tmpItem, TipsFromScreenType.Reward);
        }
        else
        {
            //镶嵌宝石
            EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(operatingEquipmentCache.ItemID);
            int gemSlotColor = equipmentConfig.gemSlots[gemSlotNo];
            Debug.LogWarning("targetGemItemID = " + targetGemItemID);
            double currentTargetGemNum = GameData.Instance.playerInfo.GetItemNum(targetGemItemID);
            if (currentTargetGemNum > 0)
            {
                theGemInsertPanel.PopUp(targetEquipmentCache, gemSlotNo,targetGemItemID,true);
            }
            else
            {
                //找更低级的宝石
                int lesserGemForCompoundItemID = FindLesserGemForTargetGem(EquipmentConfigManger.GetEquipmentConfig(operatingEquipmentCache.ItemID).gemSlots[gemSlotNo],operatingEquipmentCache.rank);
                Debug.LogWarning("lesserGemItemID = " + lesserGemForCompoundItemID);

                if (lesserGemForCompoundItemID > 0)
                {
                    // This is cached for OnGemComposeResult, which inserts the compounded gem once
                    // the compose result arrives.
                    targetGemCompoundIDCache = targetGemItemID;
                    theGemCompoundPanel.PopUp(targetGemItemID, lesserGemForCompoundItemID, gemSlotColor);
                }
                else
                {
                    // With no lesser gem the click only logs and does nothing.
                    Debug.LogError("Cannot Find LesserGem Do Nothing");
                }              
            }
        }
    }

    /// <summary>
    /// This tries ranks 1 through rank-1 in ascending order and returns the first owned gem, so the
    /// lowest-ranked owned gem wins. For example, at rank 4 it checks ranks 1, 2 and 3. At rank 1
    /// or below the loop never runs and 0 is returned, which callers treat as none found.
    /// </summary>
    int FindLesserGemForTargetGem(int colorID,int rank)
    {
        for (int i = 1; i < rank; ++i)
        {
            int gemItemID = HelperTools.GetTargetGemNeededForInsert(colorID,i);
            double currentNum = GameData.Instance.playerInfo.GetItemNum(gemItemID);
            if (currentNum > 0)
            {
                return gemItemID;
            }
        }

        return 0;
    }







    /// <summary>
    /// The order matters here: alerts update, both gem popups close, and the weapon is fetched
    /// again by ItemID so the redraw reflects current player data rather than the stale cached
    /// object.
    /// </summary>
    public void RefreshScreen()
    {
        UIMain.Instance.UpdateAlerts();
        theGemInsertPanel.Close();
        theGemCompoundPanel.Close();
        C_Weapon weapon = GameData.Instance.playerInfo.GetWeapon(targetEquipmentCache.ItemID);
        ApplyInfo(weapon,showChangeEquipmentbtnCache);
    }

    public void OnGemComposeResult(C_DiamondComposeResult result)
    {
        Debug.LogError("EquipmentDetailPanel OnGemComposeResult called result diamond = " + result.diamond);
        Debug.LogError("operatingEquipmentCache.ItemID = " + operatingEquipmentCache.ItemID);
        Debug.LogError("operatingGemSlotNum = " + operatingGemSlotNum);
        // The slot index is sent plus one, so UI slot 0 goes out as 1.
        NetSender.instance.SEND_WEAPON_DIMAND_INLAY(operatingEquipmentCache.ItemID, operatingGemSlotNum + 1, targetGemCompoundIDCache);
    }

    public void OpenEquipmentInfoPopUp()
    {
        UIMain.Instance.theEquipmentInfoPopUp.ApplyInfo(targetEquipmentCache);
    }

    public void OnChangeToLeftEquipmentBtnClicked()
    {
        // The weapon's config item type selects which neighbouring weapon the helper returns. The
        // current change-button flag is kept for the redraw.
        EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(operatingEquipmentCache.ItemID);
        ApplyInfo(HelperTools.GetLeftWeaponOfTargetWeaponType(equipmentConfig.itemType),showChangeEquipmentbtnCache);
    }

    public void OnChangeToRightEquipmentBtnClicked()
    {
        // This mirrors the left-arrow handler and uses the right-hand neighbour helper.
        EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(operatingEquipmentCache.ItemID);
        ApplyInfo(HelperTools.GetRightWeaponOfTargetWeaponType(equipmentConfig.itemType),showChangeEquipmentbtnCache);
    }

    public void UpdateRecentOperatingEquipmentCache(C_Weapon targetNewWeapon)
    {

    }
}
