/*
 * Popup that shows a rule's current and next-level multiplier, the realm needed for the next
 * level, and which of the rule's talents the active talent system already has. PopUp fills the
 * labels from config lookups and caches the rule info and the missing-talent count. The button
 * handlers later read these to send a rule level-up request with mode 0, 1 or 2. The fruit and
 * diamond paths first ask for confirmation in a message box, and its callback does the send.
 * Closing plays an animation and deactivates the object only when that animation finishes.
 */
using UnityEngine;

public class RulePanelUpgradeRulePopUp : UIBasePopUpPanel {
	public UILabel ruleNameLabel;
    public UILabel ruleNameAndLevelLabel;
	public UILabel recentAttributeLabel;
	public UILabel nextAttributeLabel;
	public UILabel needRealmNameLabel;
	public GameObject[] needRealmStars;
    
    public UILabel recentTalentStateLabel_Left;
    public UILabel recentTalentStateLabel_Right;
    public UIScrollView theRecentTalentStateScrollView;
    
    public GameObject talentNotEnoughRoot;
    public UILabel talentNumLabel;
    
    public GameObject talentEnoughRoot;
    public UISprite fruitIcon;
    public UILabel fruitNumLabel;

    public GameObject fruitNotEnoughRoot;

    public GameObject fruitEnoughRoot;
    
    public UILabel diamondCostLabel;
    
    public GameObject diamondUpgradeBtn;
    public GameObject diamondUpgradeBtn_Gray;

    /// <summary>
    /// Rule passed to the last PopUp call. The level-up handlers send its rule field, so PopUp must
    /// run before any button is pressed.
    /// </summary>
    private C_SingleRuleInfo infoCache;
    
    /// <summary>
    /// Number of talents still missing for the shown rule. It is assigned only when not every
    /// talent is owned, and it prices the fruit upgrade (10 per talent) and the diamond upgrade
    /// (fruitPrice per talent).
    /// </summary>
    private int notMeetTalentNum;
    
	//Tool Method-----------------------------------------------------------------------------------
	public void PopUp(C_SingleRuleInfo inputInfo) {
		infoCache = inputInfo;
		gameObject.SetActive(true);
		PlayPopUpAnimation();
        
        RuleAndRealmConfigManager.RuleConfig tempRuleConfig = RuleAndRealmConfigManager.GetRuleConfig(inputInfo.rule);
        // Current and next level configs are looked up by level alone, not by rule. For example, a
        // rule at level 4 shows level 4's effect as its current value and level 5's effect as its
        // next value.
        RuleAndRealmConfigManager.RuleLevelConfig tempCurRuleLevelConfig = RuleAndRealmConfigManager.GetRuleLevelConfig(inputInfo.level);
        RuleAndRealmConfigManager.RuleLevelConfig tempNextRuleLevelConfig = RuleAndRealmConfigManager.GetRuleLevelConfig(inputInfo.level + 1);

        ruleNameLabel.text = tempRuleConfig.ruleName;
        ruleNameAndLevelLabel.text = tempRuleConfig.ruleName + "Lv" + inputInfo.level;

        // The multiplier is 1 plus the config effect, so an effectValue of 0.2 displays as x1.2.
        recentAttributeLabel.text = tempRuleConfig.attributeName + "x" + (1f + tempCurRuleLevelConfig.effectValue);
        nextAttributeLabel.text = tempRuleConfig.attributeName + "x" + (1f + tempNextRuleLevelConfig.effectValue);

        // The realm requirement comes from the next level's config, because it gates reaching that
        // level.
        RuleAndRealmConfigManager.RealmConfig tempRealmConfig = RuleAndRealmConfigManager.GetRealmConfig(tempNextRuleLevelConfig.upgradeNeedRealmLevel);
        
        needRealmNameLabel.text = tempRealmConfig.realmName;
        for (int i = 0; i < needRealmStars.Length; i++) {
            // Shows the first starNum stars. With 5 star objects and starNum 3, indexes 0-2 are
            // active and 3-4 are hidden.
            needRealmStars[i].gameObject.SetActive(i < tempRealmConfig.starNum);
        }

        string leftTalentStateText = string.Empty;
        string rightTalentStateText = string.Empty;

        int tempOwndIdNum = 0;
        int tempTotalNum = inputInfo.talentIdList.Count;
        
        Debug.LogError("totalTalentNum = " + tempTotalNum);
        Debug.LogError("owndIDNum = " + inputInfo.ownedTalentedIdList.Count);
        
        // Each rule talent is tinted gray if missing or green if the active talent system holds
        // it, using NGUI hex color tags at the start of the row.
        for (int i = 0; i < inputInfo.talentIdList.Count; i++) {
            TalentConfigManger.TalentConfig tempTalentConfig = TalentConfigManger.GetTalentConfig(inputInfo.talentIdList[i]);
            
            bool hasThisTalent = false;
            C_TalentSystem tempRecentTalentSystemHolder = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem();
            // Every matching skill is counted, so a duplicate ID in the skill list would push
            // tempOwndIdNum past the number of distinct matches. The later check compares with >=.
            for (int j = 0; j < tempRecentTalentSystemHolder.talentSkillList.Count; j++) {
                if (tempRecentTalentSystemHolder.talentSkillList[j].ID == inputInfo.talentIdList[i]) {
                    hasThisTalent = true;
                    ++tempOwndIdNum;
                }
            }
            
            string tempTargetRow = (hasThisTalent == false ? "[808080]" : "[00FF00]") +
                               tempTalentConfig.talentName;
            
            // Even indexes go to the left column and odd indexes to the right, so five talents lay
            // out as 0, 2, 4 on the left and 1, 3 on the right.
            if (i % 2 == 0) {
                leftTalentStateText += tempTargetRow + "\n\n";
            } else {
                rightTalentStateText += tempTargetRow + "\n\n";
            }
        }
        
        recentTalentStateLabel_Left.text = leftTalentStateText;
        recentTalentStateLabel_Right.text = rightTalentStateText;

        // Resets the scroll view after the text changes, so a reopened popup starts from its
        // initial scroll position.
        theRecentTalentStateScrollView.ResetPosition();

        //Talent Display
        if (tempOwndIdNum >= tempTotalNum) {
            // All talents are owned: the missing-talent counter and the fruit icon are hidden, and
            // the gray diamond button replaces the active one.
            talentNotEnoughRoot.SetActive(false);
            talentNumLabel.text = string.Empty;
            
            talentEnoughRoot.SetActive(true);
            
            diamondUpgradeBtn.SetActive(false);
            diamondUpgradeBtn_Gray.SetActive(true);
            
            fruitIcon.gameObject.SetActive(false);
            fruitNumLabel.text = string.Empty;
            
            fruitEnoughRoot.SetActive(false);
            fruitNotEnoughRoot.SetActive(true);
        } else {
            talentNotEnoughRoot.SetActive(true);
            talentNumLabel.text = tempOwndIdNum + "/" + tempTotalNum;

            talentEnoughRoot.SetActive(false);

            diamondUpgradeBtn.SetActive(true);
            diamondUpgradeBtn_Gray.SetActive(false);

            fruitIcon.gameObject.SetActive(true);
            fruitIcon.spriteName = ItemConfigManager.GetItemConfig(tempRuleConfig.levelUpNeedFruitID).icon;
            
            double tempNeedFruitNum = GameData.Instance.playerInfo.GetItemNum(tempRuleConfig.levelUpNeedFruitID);
            // Example: 5 talents with 3 owned gives 2. The label then reads "15/20" when 15 fruit
            // are held, and the enough-fruit root shows only at 20 or more.
            notMeetTalentNum = tempTotalNum - tempOwndIdNum;

            fruitNumLabel.text = HelperTools.TranslateDoubleToGString(tempNeedFruitNum) + "/" + notMeetTalentNum * 10;
            
            if (tempNeedFruitNum >= notMeetTalentNum * 10) {
                fruitEnoughRoot.SetActive(true);
                fruitNotEnoughRoot.SetActive(false);
            } else {
                fruitEnoughRoot.SetActive(false);
                fruitNotEnoughRoot.SetActive(true);
            }

            RechargeConfigManager.VipConfig tempVipConfig =
                RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);

            // The price row is picked by buyRebornStoneInfo.buyTimes + 1, the same lookup
            // OnDiamondBuyBtnClicked uses. The shown cost therefore matches the confirmed cost as
            // long as neither count changes in between.
            RechargeConfigManager.ConsumeConfig tempConsumeConfig =
                RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes + 1);

            diamondCostLabel.text = (tempConsumeConfig.fruitPrice * notMeetTalentNum).ToString();
        }
	}

	public void OnCloseBtnClicked() {
		PlayCloseAnimation();
	}

	public override void OnCloseAnimationFinished() {
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Plain level-up request with mode 0. A wait panel is raised until the server replies.
	/// </summary>
	public void OnRuleLevelUpBtnClicked() {
		GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRuleLevelUp(infoCache.rule, 0);
	}
    
    public void OnRuleForceLevelUpBtnClicked() {
        // The confirmation text is filled with the missing talent count and that count times 10 as
        // the fruit cost. Confirming runs the mode-1 request.
        string tempContent = string.Format(LSCManager.GetLS(LSInfo.你还差_个天赋来领悟这个法则你要消耗_个法则果实来强制升级这项法则后略), 
            notMeetTalentNum, notMeetTalentNum * 10);
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), tempContent, OnRuleForceLevelUpBtnClickedImpl, null);
    }
    
    private void OnRuleForceLevelUpBtnClickedImpl() {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRuleLevelUp(infoCache.rule, 1);
    }

    
    public void OnDiamondBuyBtnClicked() {
        RechargeConfigManager.VipConfig tempVipConfig =
            RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);

        RechargeConfigManager.ConsumeConfig tempConsumeConfig =
            RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.buyRebornStoneInfo.buyTimes + 1);

        // Force upgrades are allowed only while the VIP level's daily limit exceeds the number
        // already bought. For example, a limit of 3 with 1 used leaves 2, and that 2 appears in
        // the confirmation text.
        if (tempVipConfig.ruleForceUpgradeTimes > 
            GameData.Instance.playerInfo.ruleBuyTimesChallengeInfo.buyTimes) {
            
            int tempNeedDiamond = tempConsumeConfig.fruitPrice * notMeetTalentNum;

            if (GameData.Instance.playerInfo.Diamond >= tempNeedDiamond) {
                string tempContent = string.Format(
                    LSCManager.GetLS(LSInfo.你还差_个天赋来领悟这个法则你要消耗_钻石来强中间都是废话今日剩余补足次数_),
                    notMeetTalentNum, tempNeedDiamond, tempVipConfig.ruleForceUpgradeTimes -
                                                       GameData.Instance.playerInfo.ruleBuyTimesChallengeInfo.
                                                           buyTimes);

                UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), tempContent, OnDiamondBuyBtnImpl, null);
            } else {
                // Passes the shortfall: 200 needed and 150 owned gives 50.
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(tempNeedDiamond - GameData.Instance.playerInfo.Diamond);
            }
        } else {
            // The limit has been reached. If some higher VIP level grants more force upgrades, the
            // VIP prompt names that level; a result of 0 or less leads to the plain message box
            // instead.
            int tempHigherVIPLevel = RechargeConfigManager.GetHigherBuyRuleTimesVIPConfigLevel(tempVipConfig.ruleForceUpgradeTimes);
            
            if (tempHigherVIPLevel > 0) {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(tempHigherVIPLevel);
            } else {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), 
                    LSCManager.GetLS(LSInfo.每日购买转生石次数已用尽));
            }
        }
    }

    private void OnDiamondBuyBtnImpl() {
        GameMain.instance.EnterWaitServerPanel();
        // Mode 2 is sent only after the diamond confirmation.
        NetSender.instance.SendRuleLevelUp(infoCache.rule, 2);
    }
}
