/*
 * Drives the preaching board screen. It shows dice counts, belief points and buff text from
 * GameData.Instance.playerInfo.beliefInfo, and it sends roll, dice-purchase and build requests
 * through NetSender after showing the wait panel. When a go response arrives, the server's values
 * are written into beliefInfo and the result is cached. A dice animation may run through
 * RollDiceManager before the step is handed to PreachingAreaRoot.StepForward.
 * SolveBeliefGoResponse then opens the event, battle or build popup that matches a result. A
 * purchase can leave a follow-up in buyDiceResponse, which OnServerBuyDiceResponse runs once after
 * refreshing the counters.
 */
using UnityEngine;
using System.Collections.Generic;
using lanmetia;

public class PreachingPanel : MonoBehaviour
{
    public UILabel recentDiceNumLabel;
    public Animator diceAnimator;
    public UILabel controlledDiceNumLabel;
    public UILabel recentBeliefPtLabel;
    public UILabel roundTripBeliefPtLabel;
    public UILabel recentBuffLabel;
    public PreachingAreaRoot thePreachingAreaRoot;
    public GameObject theDescriptionRoot;
    public PreachingPanelBuildBigStructurePopUp theBuildBigStructurePopUp;
    public PreachingPanelControlledDicePopUp theControlledDicePopUp;
    public PreachingPanelBattleMonsterPopUp theBattleMonsterPopUp;
    public PreachingPanelEventPopUp theEventPopUp;
    public RollDiceManager theRollDiceManager;
    public GameObject levelUpParticleSystemRoot;
    public ParticleSystem levelUpParticleSystem;
    public GameObject levelDownParticleSystemRoot;
    public ParticleSystem levelDownParticleSystem;

    /// <summary>
    /// Follow-up to run when the next buy-dice response arrives. It holds the matching click
    /// handler when the player bought because they had none, so the roll or popup resumes. It is
    /// null for plus-button purchases, which only refill the count.
    /// </summary>
    private System.Action buyDiceResponse;
    /// <summary>
    /// Holds the go result from OnServerBeliefGoResponse until OnServerBeliefGoResponseImpl runs,
    /// which may be later as the argument-less roll-ended callback.
    /// </summary>
    private C_BeliefGoResult responseCache;
    /// <summary>
    /// Belief points gathered by RegisterBelifPt and not yet shown; PopUpBeliefPtGet shows the sum
    /// and resets it.
    /// </summary>
    private int restWaitingToPopBeliefPt = 0;
    /// <summary>
    /// Refreshes the whole panel from cached player data, then resumes one pending state. A stored
    /// go result is replayed without a dice animation and cleared. Otherwise, a positive
    /// waitingForBuildIndex reopens the build popup and is set to -1, so it opens only once.
    /// </summary>
    public void ApplyInfo()
    {
        //地图
        thePreachingAreaRoot.ApplyInfo();
        //骰子数量
        //控制式骰子数量
        C_BeliefInfo inputInfo = GameData.Instance.playerInfo.beliefInfo;
        ApplyDiceNum();
        ApplyControlledDiceNum();
        //信仰值
        ApplyBeliefPt();
        ApplyBuffState();
        theBattleMonsterPopUp.gameObject.SetActive(false);
        //最近
        Debug.LogError("inputInfo.waitingForBuildIndex = " + inputInfo.waitingForBuildIndex.ToString());
        // The stored go result takes precedence; when both are pending, the build index is left as
        // it is here.
        if (GameData.Instance.goResult != null)
        {
            OnServerBeliefGoResponse(GameData.Instance.goResult, false);
            GameData.Instance.goResult = null;
        }
        else if (inputInfo.waitingForBuildIndex > 0)
        {
            theBuildBigStructurePopUp.ApplyInfo(inputInfo.waitingForBuildIndex);
            inputInfo.waitingForBuildIndex = -1;
        }
        levelUpParticleSystemRoot.gameObject.SetActive(false);
        levelDownParticleSystemRoot.gameObject.SetActive(false);

    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnDescriptionBtnClicked()
    {
        theDescriptionRoot.SetActive(true);
    }

    public void OnDescriptionCloseBtnclicked()
    {
        theDescriptionRoot.SetActive(false);
    }

    /// <summary>
    /// With at least one die, shows the wait panel and requests a roll. With none, offers a
    /// purchase while buyDiceTimes is below the VIP limit. Past the limit, it points to the VIP
    /// level returned by config, or shows a limit-reached box when that level is 0 or less.
    /// </summary>
    public void OnDiceBtnClicked()
    {
        if (GameData.Instance.playerInfo.beliefInfo.diceNum <= 0)
        {
            RechargeConfigManager.VipConfig theVIPConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
            // The price is looked up for the next purchase, buyDiceTimes + 1; for example, after 2
            // purchases the price of the 3rd is shown.
            RechargeConfigManager.ConsumeConfig thePayBuyDicePriceConfig = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.beliefInfo.buyDiceTimes + 1);
            if (GameData.Instance.playerInfo.beliefInfo.buyDiceTimes < theVIPConfig.buyDiceTimes)
            {
                UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.是否花费_钻石购买命运骰子), thePayBuyDicePriceConfig.buyDicePrice), BuyDiceBtnClickedImpl, null);
                
            }
            else
            {
                int higherVIPLevel = RechargeConfigManager.GetHigherBuyDiceTimesVIPConfigLevel(GameData.Instance.playerInfo.beliefInfo.buyDiceTimes);
                if (higherVIPLevel > 0)
                {
                    UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
                }
                else
                {
                    UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.今日购买命运骰子次数已满));
                }
            }
        }
        else
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.Send_BeliefGo(1, -1);
        }
    }

    /// <summary>
    /// Confirm callback for buying while out of dice. Storing OnDiceBtnClicked makes
    /// OnServerBuyDiceResponse re-enter it, and that call sends the roll if diceNum is now
    /// positive.
    /// </summary>
    private void BuyDiceBtnClickedImpl()
    {
        buyDiceResponse = OnDiceBtnClicked;

        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefBuyDice(1);
    }

    /// <summary>
    /// Runs the same limit checks as the out-of-dice path of OnDiceBtnClicked, but it is reached
    /// whatever the current dice count is. A confirmed purchase here does not chain into a roll.
    /// </summary>
    public void OnDicePlusBtnClicked()
    {
        RechargeConfigManager.VipConfig theVIPConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
        RechargeConfigManager.ConsumeConfig thePayBuyDicePriceConfig = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.beliefInfo.buyDiceTimes + 1);
        if (GameData.Instance.playerInfo.beliefInfo.buyDiceTimes < theVIPConfig.buyDiceTimes)
        {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.是否花费_钻石购买命运骰子), thePayBuyDicePriceConfig.buyDicePrice), OnDicePlusBtnImpl, null);
        }
        else
        {
            int higherVIPLevel = RechargeConfigManager.GetHigherBuyDiceTimesVIPConfigLevel(GameData.Instance.playerInfo.beliefInfo.buyDiceTimes);
            if (higherVIPLevel > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.今日购买命运骰子次数已满));
            }
        }
    }

    private void OnDicePlusBtnImpl()
    {
        buyDiceResponse = null;

        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefBuyDice(1);
    }

    /// <summary>
    /// The controlled-die count is the inventory count of item 50017. With any in stock, the
    /// controlled-dice popup opens. Otherwise the same VIP-limited purchase flow runs, using
    /// buyControlledDiceTimes and request type 2.
    /// </summary>
    public void OnControlledDiceBtnClicked()
    {
        if (GameData.Instance.playerInfo.GetItemNum(50017) > 0)
        {
            theControlledDicePopUp.ApplyInfo();
        }
        else
        {
            RechargeConfigManager.VipConfig theVIPConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
            RechargeConfigManager.ConsumeConfig thePayBuyDicePriceConfig = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes + 1);
            if (GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes < theVIPConfig.buyControlledDiceTimes)
            {
                UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.是否花费_钻石购买遥控骰子), thePayBuyDicePriceConfig.buyControlledDicePrice), BuyControlledDiceBtnClickedImpl, null);
                
            }
            else
            {
                int higherVIPLevel = RechargeConfigManager.GetHigherBuyControlledDiceTimesVIPConfigLevel(GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes);
                if (higherVIPLevel > 0)
                {
                    UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
                }
                else
                {
                    UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.今日购买遥控骰子次数已满));
                }
            }
        }
    }

    /// <summary>
    /// Storing OnControlledDiceBtnClicked reopens the flow after the purchase response, which opens
    /// the popup if the item count is now positive.
    /// </summary>
    private void BuyControlledDiceBtnClickedImpl()
    {
        buyDiceResponse = OnControlledDiceBtnClicked;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefBuyDice(2);
    }

    public void OnControlledDicePlusBtnClicked()
    {
        RechargeConfigManager.VipConfig theVIPConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
        RechargeConfigManager.ConsumeConfig thePayBuyDicePriceConfig = RechargeConfigManager.GetConsumeConfig(GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes + 1);
        if (GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes < theVIPConfig.buyControlledDiceTimes)
        {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.是否花费_钻石购买遥控骰子), thePayBuyDicePriceConfig.buyControlledDicePrice), OnControlledDicePlusBtnClickedImpl, null);
        }
        else
        {
            int higherVIPLevel = RechargeConfigManager.GetHigherBuyControlledDiceTimesVIPConfigLevel(GameData.Instance.playerInfo.beliefInfo.buyControlledDiceTimes);
            if (higherVIPLevel > 0)
            {
                UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherVIPLevel);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.今日购买遥控骰子次数已满));
            }
        }
    }

    public void OnControlledDicePlusBtnClickedImpl()
    {
        // No follow-up is stored, so this purchase only refreshes the counters.
        buyDiceResponse = null;
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefBuyDice(2);
    }

    /// <summary>
    /// Both counters are refreshed before the stored follow-up runs. The field is cleared after the
    /// call, so one purchase response triggers at most one follow-up.
    /// </summary>
    public void OnServerBuyDiceResponse()
    {
        ApplyDiceNum();
        ApplyControlledDiceNum();
        if (buyDiceResponse != null)
        {
            buyDiceResponse();
            buyDiceResponse = null;
        }
    }

    /// <summary>
    /// Copies the server's point, round, position, dice and decrease values into beliefInfo first,
    /// so the board step and the labels read the new values. With throwDice, the baffle plate and
    /// die are shown, an animation runs for response.step, and the step is applied in the
    /// roll-ended callback. Without it, as in ApplyInfo replays and fight ends, the step is applied
    /// at once.
    /// </summary>
    public void OnServerBeliefGoResponse(C_BeliefGoResult response, bool throwDice)
    {
        GameData.Instance.playerInfo.beliefInfo.beliefPoint = response.beliefPoint;
        GameData.Instance.playerInfo.beliefInfo.beliefThisRound = response.beliefThisRound;
        GameData.Instance.playerInfo.beliefInfo.currentBlockIndex = response.currentIndex;
        GameData.Instance.playerInfo.beliefInfo.diceNum = response.diceNum;
        GameData.Instance.playerInfo.beliefInfo.beliefDecreasePt = response.beliefDecrease;
        ApplyBuffState();
        // The controlled-dice popup is closed on every go response, including replays and fight
        // ends.
        theControlledDicePopUp.OnCloseBtnClicked();
        
        responseCache = response;
        if (throwDice)
        {
            UIMain.Instance.ShowBafflePlate();
            theRollDiceManager.theDice.gameObject.SetActive(true);
            theRollDiceManager.rollEnded = OnServerBeliefGoResponseImpl;
            theRollDiceManager.RollTheDiceForPrepare(response.step);
        }
        else
        {
            OnServerBeliefGoResponseImpl();
        }
    }

    /// <summary>
    /// Runs directly or as rollEnded: it hides the baffle plate, moves the board by the cached step
    /// with the full result, and hides the die.
    /// </summary>
    private void OnServerBeliefGoResponseImpl()
    {
        Debug.LogWarning("OnServerBeliefGoResponseImpl");
        UIMain.Instance.HideBafflePlate();
        thePreachingAreaRoot.StepForward(responseCache.step, responseCache);
        theRollDiceManager.theDice.gameObject.SetActive(false);
    }

    /// <summary>
    /// Picks one outcome in priority order: event, then boss, then build, otherwise a plain
    /// landing. For example, a result with eventId 3 and bossId 5 only opens the event popup here.
    /// In every branch, the buffs and percentages are then replaced from the response.
    /// </summary>
    public void SolveBeliefGoResponse(C_BeliefGoResult response)
    {
        //发生了事件
        if (response.eventId > 0)
        {
            theEventPopUp.ApplyInfo(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex, response);
            
        }
        //发生了战斗
        else if (response.bossId > 0)
        {
            theBattleMonsterPopUp.ApplyInfo(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex, response);
            ApplyDiceNum();
            ApplyControlledDiceNum();
        }
        //发生了建造
        else if (response.isWaitingForBuild)
        {
            theBuildBigStructurePopUp.ApplyInfo(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex);
            ApplyDiceNum();
            ApplyControlledDiceNum();
            
        }
        else
        {
            Debug.LogError("获得了骰子？");
            // On a plain landing, each block whose index equals the new position and whose type is
            // 3 shows a self-dismissing popup of item 27 with count 2. This method only displays
            // that item.
            for (int i = 0; i < GameData.Instance.playerInfo.beliefInfo.blockList.Count; i++)
            {
                if (GameData.Instance.playerInfo.beliefInfo.blockList[i].index == response.currentIndex
                    && GameData.Instance.playerInfo.beliefInfo.blockList[i].type == 3)
                {
                    List<C_Item> itemProtoList = new List<C_Item>();
                    C_Item newProto = new C_Item();
                    newProto.ItemID = 27;
                    newProto.type = ItemConfigManager.GetItemConfig(27).itemType;
                    newProto.Num = 2;
                    itemProtoList.Add(newProto);
                    UIMain.Instance.PopUpSelfDisappearPopUpPanel(itemProtoList);
                }
            }
            ApplyDiceNum();
            ApplyControlledDiceNum();
        }


        // The list is replaced rather than appended, so ApplyBuffState counts only the latest
        // response's buffIDList entries.
        GameData.Instance.playerInfo.beliefInfo.eventIds.Clear();
        GameData.Instance.playerInfo.beliefInfo.eventIds.AddRange(response.buffIDList);
        GameData.Instance.playerInfo.beliefInfo.beliefAddPct = response.beliefAddPct;
        GameData.Instance.playerInfo.beliefInfo.battleAddPct = response.battleAddPct;
        GameData.Instance.playerInfo.beliefInfo.beliefDecreasePt = response.beliefDecrease;
        ApplyBuffState();
    }
    /// <summary>
    /// 当事件弹窗触发是否需要战斗
    /// </summary>
    /// <param name="response"></param>
    public void SolveBossIDAfterEvent(C_BeliefGoResult response)
    {
        theBattleMonsterPopUp.ApplyInfo(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex, response);
    }

    public void SolveWaitingForBuildAfterEvent()
    {
        theBuildBigStructurePopUp.ApplyInfo(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex);
    }

    private void BuildBuilding()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefBuild(GameData.Instance.playerInfo.beliefInfo.currentBlockIndex, 0);
    }

    public void OnServerUpgradeBuildingResponse(C_BeliefUpgradeStructureResponse response)
    {
        theBuildBigStructurePopUp.OnCloseBtnClickd();
    }

    public void OnServerFightEndResponse(C_BeliefFightEndResponse response)
    {
        // After a fight, redraws the board, closes the battle popup, applies stepInBlock without a
        // dice animation, and then shows the reward items.
        thePreachingAreaRoot.ApplyInfo();
        theBattleMonsterPopUp.OnCloseBtnClickd();
        OnServerBeliefGoResponse(response.stepInBlock, false);
        UIMain.Instance.PopUpSelfDisappearPopUpPanel(response.itemList);

    }

    /// <summary>
    /// 爆弹窗播放地块升级动画，仅本地执行
    /// </summary>
    public void PlayStructureLevelUpOrDown(int index, int value)
    {
        // Adds value to the level id of each block whose index matches: specialStructureId for big
        // blocks, structureId otherwise. For example, value 1 moves id 12 to 13 and -1 moves it
        // back. Every area slot is then redrawn, with slots past blockList getting null. The
        // effect plays on slot number index, so the block index is also used as a slot position. A
        // value of 0 plays the level-down effect.
        for (int i = 0; i < GameData.Instance.playerInfo.beliefInfo.blockList.Count; i++)
        {
            if (GameData.Instance.playerInfo.beliefInfo.blockList[i].index == index)
            {
                if (GameData.Instance.playerInfo.beliefInfo.blockList[i].isBigBlock)
                {
                    GameData.Instance.playerInfo.beliefInfo.blockList[i].specialStructureId += value;
                }
                else
                {
                    GameData.Instance.playerInfo.beliefInfo.blockList[i].structureId += value;
                }
            }
        }


        for (int i = 0; i < thePreachingAreaRoot.singlePreachingAreas.Length; i++)
        {
            if (i < GameData.Instance.playerInfo.beliefInfo.blockList.Count)
            {
                thePreachingAreaRoot.singlePreachingAreas[i].ApplyInfo(GameData.Instance.playerInfo.beliefInfo.blockList[i]);
            }
            else
            {
                thePreachingAreaRoot.singlePreachingAreas[i].ApplyInfo(null);
            }
        }

        if (value > 0)
        {
            thePreachingAreaRoot.singlePreachingAreas[index].PlayLevelUpEffect();
        }
        else
        {
            thePreachingAreaRoot.singlePreachingAreas[index].PlayLevelDownEffect();
        }
    }

    public void ApplyDiceNum()
    {
        recentDiceNumLabel.text = ("x" + GameData.Instance.playerInfo.beliefInfo.diceNum.ToString());
        // The dice animator runs only while at least one die remains.
        if (GameData.Instance.playerInfo.beliefInfo.diceNum > 0)
        {
            diceAnimator.enabled = true;
        }
        else
        {
            diceAnimator.enabled = false;
        }
    }

    public void ApplyControlledDiceNum()
    {
        // Reads the count from inventory item 50017, not from beliefInfo.
        controlledDiceNumLabel.text = "x" + GameData.Instance.playerInfo.GetItemNum(50017);
    }

    public void ApplyBeliefPt()
    {
        C_BeliefInfo inputInfo = GameData.Instance.playerInfo.beliefInfo;
        recentBeliefPtLabel.text = inputInfo.beliefPoint.ToString();
        roundTripBeliefPtLabel.text = inputInfo.beliefThisRound.ToString();
    }

    /// <summary>
    /// Rebuilds the buff text on every call. Battle and belief percentages are added only when
    /// non-zero. Then eventIds entries with intValue1 6 and 7 are counted, each count giving one
    /// formatted line; for example, two entries of 6 give one line with count 2. The round label is
    /// refreshed here too.
    /// </summary>
    public void ApplyBuffState()
    {
        C_BeliefInfo inputInfo = GameData.Instance.playerInfo.beliefInfo;
        roundTripBeliefPtLabel.text = inputInfo.beliefThisRound.ToString();
        string text = string.Empty;
        if (inputInfo.battleAddPct != 0)
        {
            text = text + "本轮战斗力加成" + inputInfo.battleAddPct.ToString() + "%\n";
        }
        if (inputInfo.beliefAddPct != 0)
        {
            text = text + "本轮信仰加成" + inputInfo.beliefAddPct.ToString() + "%\n";
        }
        int slowCount = 0;
        int butterflyCount = 0;
        for (int i = 0; i < inputInfo.eventIds.Count; i++)
        {
            if (inputInfo.eventIds[i].intValue1 == 6)
            {
                slowCount++;
            }
            if (inputInfo.eventIds[i].intValue1 == 7)
            {
                butterflyCount++;
            }
        }
        if (slowCount > 0)
        {
            text += string.Format("龟速：下{0}次骰子只在1-3内随机", slowCount);
        }
        if (butterflyCount > 0)
        {
            text += string.Format("翅膀：下{0}次骰子只在4-6内随机", butterflyCount);
        }

        recentBuffLabel.text = text;
    }

    /// <summary>
    /// Deltas add up, and negative ones lower the pending total; nothing is shown until
    /// PopUpBeliefPtGet runs.
    /// </summary>
    public void RegisterBelifPt(int deltaValue)
    {
        restWaitingToPopBeliefPt += deltaValue;
    }

    /// <summary>
    /// Shows the pending total in one popup and zeroes it; for example, registering +5 and +3 gives
    /// one popup with 8. A total of zero or less is kept and only the labels refresh.
    /// </summary>
    public void PopUpBeliefPtGet()
    {
        if (restWaitingToPopBeliefPt > 0)
        {
            UIMain.Instance.PopUpSelfDisappearPopUpPanel(string.Format(LSCManager.GetLS(LSInfo.获得_点信仰), restWaitingToPopBeliefPt));
            restWaitingToPopBeliefPt = 0;
        }
        ApplyBeliefPt();
    }
}
