/*
 * Shows one talent system (tab) of the player: its talents as rows cloned from a template, the
 * reset price in diamonds, the points a reset refunds and the cost of the next talent. ApplyInfo
 * rebuilds all of it and records the shown tab, and both the RecentSelectingTabNum setter and
 * RefreshScreen go through it. Buttons that change talents first call
 * CheckRecentOperatingTalentSystemIsNotActivatedWarning, which compares the shown tab with the
 * activated one. They then open the wait panel and send a request through NetSender. Between
 * rebuilds the panel keeps only the rows, the last reset price and the all-locked flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class TalentPanel : MonoBehaviour {
	
	/// <summary>
	/// Set by ApplyInfo when every talent is locked. An empty list also counts (0 == 0).
	/// </summary>
	private bool allTalentIsLocked;

    public UILabel talentPtCountLabel;

    public GameObject resetTalentBtnNormal;
    public GameObject resetTalentBtnGray;

    public GameObject resetTalentDiamondCostTypeMark;
    public UILabel resetTalentDiamondCostLabel;
    /// <summary>
    /// The discounted reset price from the last ApplyInfo; GetResetTalentPtWarningString reuses it
    /// when nothing is locked.
    /// </summary>
    private int resetTalentDiamondCost;
    
    public UILabel resetTalentReturnPtNumLabel;

    public UIScrollView talentInfoScrollView;

    public GameObject talentInfoRoot;

    public GameObject createNewTalentTemplate;

    public GameObject talentInfoTemplate;

    public GameObject talentCostTypeMark;
    public UILabel talentCostLabel;

    public UILabel recentTalentNumLael;

    public GameObject jumpToRuleBtn;
    public GameObject jumpToRuleBtn_Gray;

    public SingleAlertMark SAMonRuleBtn;

    public GameObject[] selectedTabSprites;
    public GameObject[] talentSystemTabs;

    public GameObject applyThisTabBtn;
    public GameObject alreadyAppliedInfo;

    public GameObject advancedTalentUnlockedGO;
    public UILabel advancedTalentNotUnlockedLabel;

    private int _recentSelectingTabNum; //1 or 2
    public int RecentSelectingTabNum
    {
        get
        {
            return _recentSelectingTabNum;
        }
        set
        {
            // Only a real change rebuilds the panel, with the scroll view reset, so clicking the
            // tab already shown does nothing.
            if(_recentSelectingTabNum != value)
            {
                _recentSelectingTabNum = value;
                
                ApplyInfo(GameData.Instance.playerInfo.GetTargetTalentSystem(_recentSelectingTabNum), true);
            }
        }
    }

    /// <summary>
    /// Rows cloned by the last ApplyInfo; Clear destroys them before the next rebuild, and the
    /// tutorial hook reads the first one.
    /// </summary>
    private List<GameObject> recentShowingGOList = new List<GameObject>();
    
    public void ApplyInfo(C_TalentSystem inputTS, bool needToRepositeScrollView)
    {
        bool multipleTalentSystemAvailable = FunctionVersionManager.Instance.MultipleTalentSystemAvailable();

        for(int i =0;i<talentSystemTabs.Length;i++)
        {
            talentSystemTabs[i].SetActive(multipleTalentSystemAvailable);
        }
        
        for(int i =0 ;i<selectedTabSprites.Length;i++)
        {
            // Tab sprite i is highlighted for tabID i + 1, so tabID 1 lights index 0.
            selectedTabSprites[i].SetActive( inputTS.tabID == i + 1);
        }
        
        // Writes the backing field rather than the property, so recording the shown tab does not
        // run the setter's rebuild.
        _recentSelectingTabNum = inputTS.tabID;
        
        C_TalentSystem TS = inputTS;
        //calculate how many talent is locked
        int lockedTalentNumber = 0;

        for (int i = 0; i < TS.talentSkillList.Count; i++)
        {
            if(TS.talentSkillList[i].isLocked == true)
            {
                lockedTalentNumber ++;
            }
        }

        int notLockedTalentNumber = TS.talentSkillList.Count - lockedTalentNumber;

        // The reset button is grayed when nothing can be reset: no talents, or every talent
        // locked.
        if(lockedTalentNumber == TS.talentSkillList.Count || TS.talentSkillList.Count == 0)
        {
            resetTalentBtnNormal.SetActive(false);
            resetTalentBtnGray.SetActive(true);
        }
        else
        {
            resetTalentBtnNormal.SetActive(true);
            resetTalentBtnGray.SetActive(false);
        }

        this.allTalentIsLocked = ((lockedTalentNumber == TS.talentSkillList.Count));

        talentPtCountLabel.text = TS.remainTalent.ToString();


        // Each unlocked talent costs 10, and the locked ones together cost 10 times their count
        // squared. For example, 3 unlocked and 2 locked give 30 + 40 = 70.
        this.resetTalentDiamondCost =  10 * notLockedTalentNumber + 10 * lockedTalentNumber*lockedTalentNumber ;

        //check any talent reduce reset talent cost

        float talentBonus_ResetReduceDiamondCost = 0f;

        for(int i =0;i<TS.talentSkillList.Count;i++)
        {
            // Talents 20059 and 21059 each add (primaryAttibutes + (level - 1) * attributeGrowth)
            // / 100 to the discount. With primary 5 and growth 1 at level 3, that adds 0.07.
            if (TS.talentSkillList[i].ID == 20059
                || TS.talentSkillList[i].ID == 21059)
            {
                //calculate the value

                TalentConfigManger.TalentConfig currentTalenConfig = TalentConfigManger.GetTalentConfig(TS.talentSkillList[i].ID);

                talentBonus_ResetReduceDiamondCost += (currentTalenConfig.primaryAttibutes + (TS.talentSkillList[i].level - 1) * currentTalenConfig.attributeGrowth) / 100f;
            }
        }

        Debug.LogWarning("resetTalentDiamondCost = " + resetTalentDiamondCost.ToString());
        Debug.LogWarning("finalValue = " + talentBonus_ResetReduceDiamondCost.ToString());
        
        // The discount is applied and rounded down: 70 with a 0.07 discount gives floor(65.1) =
        // 65.
        resetTalentDiamondCost = (int)Mathf.Floor(this.resetTalentDiamondCost * (1f - talentBonus_ResetReduceDiamondCost));

        // The diamond icon is then placed 20 units left of the centered label's printed text, so
        // it follows the text width; the talent cost icon below is placed the same way.
        resetTalentDiamondCostLabel.text = HelperTools.TranslateDoubleToGString(this.resetTalentDiamondCost);
        //re position resetTalentDiamondCostTypeMark

        resetTalentDiamondCostTypeMark.transform.localPosition = new Vector3(-resetTalentDiamondCostLabel.printedSize.x / 2 - 20f, 0, 0);
        
        // The refund is worked out from the list before the rows are rebuilt.
        resetTalentReturnPtNumLabel.text = HelperTools.TranslateDoubleToGString(CalculateResetTalentReturnPt(TS.talentSkillList));

        // Old rows are destroyed before new ones are added, so rows never pile up across
        // refreshes.
        this.Clear();

        this.talentCostLabel.text = HelperTools.TranslateLongToGString(CalculateNextNewTalentCost(TS.talentSkillList));
        this.talentCostTypeMark.transform.localPosition = new Vector3(-talentCostLabel.printedSize.x / 2 - 20f, 0, 0);


        // The count is shown against TalentConfigManger.totalTalentConfigNum.
        this.recentTalentNumLael.text = TS.talentSkillList.Count.ToString() + "/" + TalentConfigManger.totalTalentConfigNum.ToString();
        // The template is active while cloning so the clones start active, and it is hidden again
        // below so it is not laid out with the rows.
        this.talentInfoTemplate.SetActive(true);

        for (int i = 0; i < TS.talentSkillList.Count; i++)
        {

            // Rows are named TalentItem1, TalentItem2 and so on, in list order.
            GameObject targetGO = NGUITools.AddChild(talentInfoRoot, this.talentInfoTemplate);
            TalentTemplateProp tempProp = targetGO.GetComponent<TalentTemplateProp>();

            targetGO.name = "TalentItem" + (i + 1).ToString();

            tempProp.ApplyInfo(TS.talentSkillList[i]);

            recentShowingGOList.Add(targetGO);
        }
        // When needToRepositeScrollView is false, the list keeps its scroll position.
        if (needToRepositeScrollView == true)
        {
            talentInfoScrollView.ResetPosition();

        }

        // UIGrid lays out the newly added rows on its next update.
        this.talentInfoRoot.GetComponent<UIGrid>().repositionNow = true;
        
        this.talentInfoTemplate.SetActive(false);
        
        // The apply button is offered on a tab that is not enabled and the applied note on the
        // enabled one; both are hidden when only one system is available.
        this.applyThisTabBtn.SetActive(inputTS.isEnabled == false && multipleTalentSystemAvailable == true);
        this.alreadyAppliedInfo.SetActive(inputTS.isEnabled == true && multipleTalentSystemAvailable == true);

        this.UpdateSAM();

        // Function 55 chooses between the advanced section and a label built from that function's
        // unlock condition.
        if(GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(55) == true)
        {
            advancedTalentUnlockedGO.SetActive(true);
            
            advancedTalentNotUnlockedLabel.gameObject.SetActive(false);
            
        }
        else
        {
            advancedTalentUnlockedGO.SetActive(false);
            
            advancedTalentNotUnlockedLabel.gameObject.SetActive(true);

            advancedTalentNotUnlockedLabel.text = UnlockConfigManager.GetUnlockConfig(55).GetUnlockString() + "天赋进阶";
        }
    }

    #region Button Control

    public void OnResetTalentPtBtnClicked()
    {
        // Changes are allowed only on the activated tab; the check shows its own popup when it
        // refuses.
        if(CheckRecentOperatingTalentSystemIsNotActivatedWarning() == false)
        {
            return;
        }
        
        // Uses the flag from the last ApplyInfo, so a player with no talents also gets the
        // all-locked message.
        if (allTalentIsLocked)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.无法洗点), LSCManager.GetLS(LSInfo.当前所有天赋都是锁定状态_无法洗点));
        }
        else
        {
            C_TalentSystem TS = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem();
            
            if (TS.talentSkillList.Count > 0)
            {
                // The confirmation box is given OnResetTalentPtBtnClickedImpl as its callback,
                // which opens the wait panel and sends the remove request.
                UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.洗点), GetResetTalentPtWarningString(), OnResetTalentPtBtnClickedImpl, null);
            }
        }
    }

    public void OnTab1BtnClicked()
    {
        // Switching tabs requires function 56 to be unlocked; the property setter does the
        // rebuild.
        if(HelperTools.CheckFunctionUnlocked(56) == true)
        {
            RecentSelectingTabNum = 1;
        }
    }

    public void OnTab2BtnClicked()
    {
        if(HelperTools.CheckFunctionUnlocked(56) == true)
        {
            RecentSelectingTabNum = 2;
        }
    }

    /// <summary>
    /// Builds the confirmation text from the activated system and recomputes the discount the same
    /// way ApplyInfo does.
    /// </summary>
    private string GetResetTalentPtWarningString()
    {
        float talentBonus_ResetReduceDiamondCost = 0f;
        
        C_TalentSystem TS = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem();
        
        for(int i =0;i<TS.talentSkillList.Count;i++)
        {
            if (TS.talentSkillList[i].ID == 20059 
                || TS.talentSkillList[i].ID == 21059)
            {
                //calculate the value

                TalentConfigManger.TalentConfig currentTalenConfig = TalentConfigManger.GetTalentConfig(TS.talentSkillList[i].ID);

                talentBonus_ResetReduceDiamondCost += (currentTalenConfig.primaryAttibutes + (TS.talentSkillList[i].level - 1) * currentTalenConfig.attributeGrowth) / 100f;
            }
        }

        int lockedTalentNumber = 0;

        List<string> lockedTalentNameList = new List<string>();

        for (int i = 0; i < TS.talentSkillList.Count; i++)
        {
            if(TS.talentSkillList[i].isLocked == true)
            {
                lockedTalentNumber ++;

                TalentConfigManger.TalentConfig TC = TalentConfigManger.GetTalentConfig(TS.talentSkillList[i].ID);
                lockedTalentNameList.Add(TC.talentName);
            }
        }

        int notLockedTalentNumber = TS.talentSkillList.Count - lockedTalentNumber;

        int costForLocked = 10* lockedTalentNumber* lockedTalentNumber;
        int costForUnlocked = 10 * notLockedTalentNumber;

        // Each part is discounted and floored on its own. For example, 2 locked (40) and 3
        // unlocked (30) with a 0.15 discount give 34 and 25, 59 in total.
        costForLocked = (int)Mathf.Floor(costForLocked * (1f - talentBonus_ResetReduceDiamondCost));
        
        costForUnlocked = (int)Mathf.Floor(costForUnlocked * (1f - talentBonus_ResetReduceDiamondCost));

        if (lockedTalentNumber == 0)
        {
            // With nothing locked, the text gives the whole count and the price ApplyInfo stored.
            // The caller's tab check makes the shown tab the activated one, so both describe the
            // same system.
            return string.Format(LSCManager.GetLS(LSInfo.您将要洗掉_个天赋_需要花费_钻石_您确定要这样做吗), TS.talentSkillList.Count, resetTalentDiamondCost);
        }
        else
        {
            string lockedTalentNameStr = string.Empty;
            
            // At most five names are listed in brackets; with six or more, the localized suffix
            // follows the fifth.
            if (lockedTalentNameList.Count > 5)
            {
                for (int i = 0; i < 5; i++)
                {
                    lockedTalentNameStr += " 【" + lockedTalentNameList[i] + "】";
                }
                lockedTalentNameStr += LSCManager.GetLS(LSInfo.等);
            }
            else
            {
                for (int i = 0; i < lockedTalentNameList.Count; i++)
                {
                    lockedTalentNameStr += " 【" + lockedTalentNameList[i] + "】";
                }
            }

            return string.Format(LSCManager.GetLS(LSInfo.您锁定了__需要花费_钻石_您将洗掉_个天赋_需要花费_钻石_此次洗点总花费_钻石_您确定要这样做吗), 
                                         lockedTalentNameStr, costForLocked.ToString(), notLockedTalentNumber.ToString(), costForUnlocked.ToString(),
                                         (costForLocked + costForUnlocked).ToString());
        }
    }

    private void OnResetTalentPtBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendTalentRemove();
    }
    
    #endregion
    
    

    /// <summary>
    /// Sets the rule button state: hidden when rule and realm are not available, grayed with no
    /// mark while function 49 is locked, and otherwise active, with the alert mark shown if any
    /// realm or rule can be upgraded.
    /// </summary>
    private void UpdateSAM()
    {
        if(FunctionVersionManager.Instance.RuleAndRealmAvailable() == true)
        {
            if(GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(49))
            {
                this.jumpToRuleBtn.SetActive(true);
                this.jumpToRuleBtn_Gray.SetActive(false);
                
                if(GameData.Instance.theSasayakiSystem.HaveRealmCanUpgrade()
                    || GameData.Instance.theSasayakiSystem.HaveRuleCanUpgrade())
                {
                    SAMonRuleBtn.Show();
                }
                else
                {
                    SAMonRuleBtn.Hide();
                }
            }
            else
            {
                this.jumpToRuleBtn.SetActive(false);
                this.jumpToRuleBtn_Gray.SetActive(true);
                this.SAMonRuleBtn.Hide();
            }
        }
        else
        {
            this.jumpToRuleBtn.SetActive(false);
            this.jumpToRuleBtn_Gray.SetActive(false);
            this.SAMonRuleBtn.Hide();
        }
    }


    #region Button control

    public void OnReturnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    #endregion

    #region Mechanism

    private void Clear()
    {
        for (int i = 0; i < recentShowingGOList.Count; i++)
        {
            GameObject.Destroy(recentShowingGOList[i]);
        }
        recentShowingGOList.Clear();
    }

    /// <summary>
    /// The reset refund adds the create cost for each count from 0 to n - 1, the same costs
    /// CalculateNextNewTalentCost gives at each count. It then adds, for every talent, what
    /// GetLevelUpTargetLevelNeedTalentPtNum returns for its level. Two talents give create configs
    /// 0 and 1 plus two level terms.
    /// </summary>
    public double CalculateResetTalentReturnPt(List<C_TalentSkill> talentSkillList)
    {
        double returnValue = 0;
        //return the talent create cost
        for (int i = 0; i < talentSkillList.Count; i++)
        {
            TalentConfigManger.TalentCreateConfig theCreateConfig = TalentConfigManger.GetTalentCreateConfig(i);
            returnValue = returnValue + theCreateConfig.createNeTalentNeedCount;
        }

        //return the compsition of level
        for (int i = 0; i < talentSkillList.Count; i++)
        {
            returnValue = returnValue + TalentConfigManger.GetLevelUpTargetLevelNeedTalentPtNum(talentSkillList[i].level);
        }


        return returnValue;
    }
    
    public void RefreshScreen(bool needToRepositePosition)
    {
        // Rebuilds from GameData for the shown tab; the caller decides whether the list scrolls
        // back to the top.
        this.ApplyInfo(GameData.Instance.playerInfo.GetTargetTalentSystem(this.RecentSelectingTabNum), needToRepositePosition);
    }

    /// <summary>
    /// A refresh after a change to the shown tab keeps the list where the player scrolled it.
    /// </summary>
    public void RefreshScreen()
    {
        RefreshScreen(false);
    }

    /// <summary>
    /// Showing a talent system afresh starts the list from the top, as a tab switch does.
    /// </summary>
    public void ApplyInfo(C_TalentSystem inputTS)
    {
        ApplyInfo(inputTS, true);
    }
    
    /// <summary>
    /// The next talent costs the create config for the current count: with 3 talents, the config
    /// for count 3.
    /// </summary>
    public long CalculateNextNewTalentCost(List<C_TalentSkill> inputTalentSkillList)
    {
        Debug.LogWarning("CalculateNextNewTalentCost called inputTalentSkillList.Count = " + inputTalentSkillList.Count.ToString()); 
        TalentConfigManger.TalentCreateConfig createConfig = TalentConfigManger.GetTalentCreateConfig(inputTalentSkillList.Count);
        Debug.LogWarning("createConfig = " + createConfig.talentCount.ToString() + " needCount " + createConfig.createNeTalentNeedCount.ToString());
        return createConfig.createNeTalentNeedCount;
    }

    public void OnCreateNewTalentBtnClicked()
    {
        if(CheckRecentOperatingTalentSystemIsNotActivatedWarning() == false)
        {
            return;
        }
        
        // Runs only after the activated-tab check passes.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendTalentCreate();
    }
    
    #endregion

    #region Tutorial

    public void Tutorial_SimulateStrengthenFirstTalentSkill()
    {
        // Presses the upgrade button of the first row, so at least one row must be shown.
        this.recentShowingGOList[0].GetComponent<TalentTemplateProp>().OnStrengthenBtnClicked();
    }
    #endregion

    public void OnTalentPtBtnClicked()
    {
        // Asks UIMain to show where to get an item built with type 19, ID 19 and count 1.
        C_Item item = new C_Item();
        item.type = 19;
        item.ItemID = 19;
        item.Num = 1;
        UIMain.Instance.ShowHowToGetIt(item);
    }

    public void OnApplyThisTabBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        // Asks the server to make the shown tab the activated one.
        NetSender.instance.Send_ChangeTalentTab(RecentSelectingTabNum);
    }
    
    public void OnJumpToRuleBtnClicked()
    {
        // Both rule buttons run the same function 49 check before fading to the rule screen.
        if(HelperTools.CheckFunctionUnlocked(49) == true)
        {
            UIMain.Instance.FadeToUIState(UIState.RuleState);
        }
    }

    public void OnJumpToRuleBtnGrayClicked()
    {
        if(HelperTools.CheckFunctionUnlocked(49) == true)
        {
            UIMain.Instance.FadeToUIState(UIState.RuleState);
        }
    }

    public bool CheckRecentOperatingTalentSystemIsNotActivatedWarning()
    {
        // Reads the tab through the talent panel registered on UIMain, so TalentTemplateProp rows
        // can call this. It returns true when the shown tab is the activated one, and false after
        // showing a popup.
        int recentOperatingTabNumber = UIMain.Instance.theTalentPanel.RecentSelectingTabNum;
        int recentERnabledTabNumber = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem().tabID;
        
        if(recentOperatingTabNumber == recentERnabledTabNumber)
        {
            return true;
        }
        else
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.该天赋页未启用请先启用此天赋页));

            return false;
        }
    }

}
