/*
 * Runs a panel with two modes: editing a retinue formation before a battle, and playing back a
 * battle result received from the server. The formation-editing PopUp fills the slots and locks
 * them by the player's reborn count. Challenge and close save the slot layout through
 * CollectChangeFormationAndSendToServer, which sends it only if it differs from the stored
 * formation and otherwise runs the stored continuation at once; after a send, the continuation
 * waits for OnServerConfirmForChangeFormation. The playback PopUp starts the outer state machine
 * in Update, which steps through up to three rounds of phases, then score counting, and ends in
 * EndSimulation, which hands both scores to the result panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleSimulationPanel : MonoBehaviour
{
    /// <summary>
    /// Outer playback states, advanced at most one step per frame by Update. Skip_Wait is reached
    /// only from OnSkipBtnClicked and leads to End once both sides' animations finish.
    /// </summary>
    private enum SimulationState
    {
        None,
        Preparation,
        EnterArena,
        FirstRound,
        SecondRound,
        ThirdRound,
        CountScore,
        CountScore_Wait,
        End,
        Skip_Wait
    }

    /// <summary>
    /// Phases of one round. Each action state starts animations on both sides and moves to its
    /// _Wait partner, which moves on only when both sides report their animation is over.
    /// </summary>
    private enum SimulationSingleRoundState
    {
        None,
        RetinueAdvance,
        RetinueAdvance_Wait,
        FlyingMiddleRoundLabel,
        FlyingMiddleRoundLabel_Wait,
        FirstAttack,
        FirstAttack_Wait,
        Buff,
        Buff_Wait,
        DPS,
        DPS_Wait,
        PlayerDamage,
        PlayerDamage_Wait,
        DeadSkill,
        DeadSkill_Wait,
        End
    }

    /// <summary>
    /// Read by BattleSimulationPlayerProp; when false, its HP text is written as an empty string.
    /// </summary>
    public static bool showHPLabel;
    public GameObject functionRoot_ChangeFormation;
    public GameObject functionRoot_BattleSimulation;
    /// <summary>
    /// A slot's array index is its formationID. Indices 0 to 4 take their unlock threshold from the
    /// main-force table and index 5 onward from the aux-force table.
    /// </summary>
    public ChangingFormationRetinueSlot[] retinueSlots;
    public GameObject simulationRoot;
    public UILabel roundLabel;
    public BattleSimulationSingleSide leftSide;
    public BattleSimulationSingleSide rightSide;
    /// <summary>
    /// Gates Update; simulationIsOver gates the result confirm button.
    /// </summary>
    private bool inSimulation;
    private bool simulationIsOver;
    private SimulationState recentSimulationState;
    private SimulationSingleRoundState recentSingleRoundState;
    public BattleSimulationResultPanel theBattleResultPanel;
    public ArenaPanelFlyingObject arenaPanelFlyingObject;
    public Transform arenaPanelFlyingObjectOperatingRoot;
    public UILabel middleRoundLabel;
    public GameObject vsMark;
    /// <summary>
    /// Selects the branch in every switch here. Only type 1 has a limited challenge count with
    /// purchases, and type 2 uses the GSP formation message.
    /// </summary>
    private int mBattleType;
    private C_ChallengeInfo mChallengeInfo;
    /// <summary>
    /// The formation last known to match the server; CollectChangeFormationAndSendToServer compares
    /// the slots against it to decide whether to send.
    /// </summary>
    private List<C_RetinueFormation> mRetinueFormationList;
    private C_OpponentInfo mOpponentInfo;
    private bool mIsWin;
    private C_ArenaBattleInfo mBattleDetailInfo;
    private List<C_Item> mRewardItems = new List<C_Item>();

    /// <summary>
    /// Continuation run once by OnServerConfirmForChangeFormation. Each new request overwrites it,
    /// so only the latest pending action is kept.
    /// </summary>
    private Action actionAfterReceiveServerConfirm;

    /// <summary>
    /// Hide(8) here is paired with Show(8) in CloseBtnImpl.
    /// </summary>
    public void PopUp()
    {
        gameObject.SetActive(true);
        UIMain.Instance.theFxHideFlagManager.Hide(8);
    }

    /// <summary>
    /// Formation-edit entry point. The lists are stored as given, not copied.
    /// </summary>
    public void PopUp(int battleType, List<C_RetinueFormation> retinueList, C_OpponentInfo opponentInfo, C_ChallengeInfo challengeInfo)
    {
        mBattleType = battleType;
        mRetinueFormationList = retinueList;
        mOpponentInfo = opponentInfo;
        mChallengeInfo = challengeInfo;
        PopUp();
        simulationRoot.SetActive(true);
        theBattleResultPanel.Close();
        // Re-enables the colliders that the playback PopUp disables, so the slots can be edited
        // again.
        for (int i = 0; i < retinueSlots.Length; i++) {
            retinueSlots[i].GetComponent<Collider>().enabled = true;
        }
        leftSide.Clear();
        rightSide.Clear();
        rightSide.ApplyInfoInChangeFormationPhase(opponentInfo);
        leftSide.thePlayerProp.InitInChangingFormation(GameData.Instance.playerInfo.Name, GameData.Instance.playerInfo.IsMale);
        int playerRebornTimes = GameData.Instance.playerInfo.rebornTimes;
        // A slot is locked while reborn times are below its threshold. For example, j = 6 reads
        // the aux table at index 1, and with a threshold of 2 and 1 rebirth that slot stays
        // locked.
        for (int j = 0; j < retinueSlots.Length; j++) {
            if (j <= 4) {
                retinueSlots[j].IsLocked = (playerRebornTimes < GameDefine.rebornTimesNeededToUnlockMainForceSlot[j]);
            }
            else {
                retinueSlots[j].IsLocked = (playerRebornTimes < GameDefine.rebornTimesNeededToUnlockAuxForceSlot[j - 5]);
            }
        }
        ApplyPlayerRetinueFormationListToUI();
        ShiftToChangeFormationVersion();
    }

    /// <summary>
    /// For each slot, the first entry whose formationID equals the slot index supplies the retinue.
    /// A slot with no entry is shown with ID 0, meaning empty.
    /// </summary>
    private void ApplyPlayerRetinueFormationListToUI()
    {
        for (int i = 0; i < retinueSlots.Length; i++) {
            bool hasFormationEntry = false;
            for (int j = 0; j < mRetinueFormationList.Count; j++) {
                if (i == mRetinueFormationList[j].formationID) {
                    hasFormationEntry = true;
                    retinueSlots[i].ApplyInfo(mRetinueFormationList[j].retinueID);
                    break;
                }
            }
            if (!hasFormationEntry) {
                retinueSlots[i].ApplyInfo(0);
            }
        }
    }

    public void ChallengeBtnClick()
    {
        switch (mBattleType) {
            case 1: {
                    // Type 1 only: while battles used are below the total, proceed as in the other
                    // types; otherwise offer to buy more attempts.
                    if (mChallengeInfo.battleTimes < mChallengeInfo.totalTimes) {
                        // Fails when the player's general formation holds more retinues than these
                        // slots. The message box then offers ApplyRetinueFormationToArenaFormation
                        // as its confirm action.
                        if (AdvancedCheckFormationIsOK()) {
                            CollectChangeFormationAndSendToServer(new Action(ChallengeBtnClickImpl));
                        }
                        else {
                            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.亲切的眼神), LSCManager.GetLS(LSInfo.您的PVP阵容中有未上阵的随从_是否要应用当前PVE阵容), new Action(ApplyRetinueFormationToArenaFormation), null);
                        }
                    }
                    else {
                        // The VIP level sets how many purchases are allowed today.
                        // GetHigherBuyArenaTimesVIPConfigLevel returns a level above zero only
                        // when some VIP level would allow more.
                        RechargeConfigManager.VipConfig vipConfig = RechargeConfigManager.GetVipConfig(GameData.Instance.playerInfo.vipLevel);
                        int buyArenaTimes = vipConfig.buyArenaTimes;
                        int higherBuyArenaTimesVIPConfigLevel = RechargeConfigManager.GetHigherBuyArenaTimesVIPConfigLevel(buyArenaTimes);
                        if (mChallengeInfo.buyTimes < buyArenaTimes) {
                            // The price is looked up for the next purchase number, buyTimes + 1.
                            RechargeConfigManager.ConsumeConfig consumeConfig = RechargeConfigManager.GetConsumeConfig(mChallengeInfo.buyTimes + 1);
                            // Re-enters ChallengeBtnClick after the purchase response, so the
                            // count check runs again with the updated numbers.
                            UIMain.Instance.RegisterBuyTimesServerResponse(new Action(ChallengeBtnClick));
                            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.竞技场剩余次数不足), string.Format(LSCManager.GetLS(LSInfo.花费_钻石购买次数), consumeConfig.arenaConsume), new Action(BuyBattleTimes), null);
                        }
                        else if (higherBuyArenaTimesVIPConfigLevel > 0) {
                            UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(higherBuyArenaTimesVIPConfigLevel);
                        }
                        else {
                            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.今日竞技场挑战次数已满), LSCManager.GetLS(LSInfo.明天再来));
                        }
                    }
                    break;
                }
            case 2: {
                    if (AdvancedCheckFormationIsOK()) {
                        CollectChangeFormationAndSendToServer(new Action(ChallengeBtnClickImpl));
                    }
                    else {
                        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.亲切的眼神), LSCManager.GetLS(LSInfo.您的PVP阵容中有未上阵的随从_是否要应用当前PVE阵容), new Action(ApplyRetinueFormationToArenaFormation), null);
                    }
                    break;
                }
            case 3: {
                    if (AdvancedCheckFormationIsOK()) {
                        CollectChangeFormationAndSendToServer(new Action(ChallengeBtnClickImpl));
                    }
                    else {
                        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.亲切的眼神), LSCManager.GetLS(LSInfo.您的PVP阵容中有未上阵的随从_是否要应用当前PVE阵容), new Action(ApplyRetinueFormationToArenaFormation), null);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// The code passed to SendBuyTimes depends on battle type: 2 for type 1 and 8 for type 2.
    /// </summary>
    private void BuyBattleTimes()
    {
        GameMain.instance.EnterWaitServerPanel();
        switch (mBattleType) {
            case 1: {
                    NetSender.instance.SendBuyTimes(2);
                    break;
                }
            case 2: {
                    NetSender.instance.SendBuyTimes(8);
                    break;
                }
        }
    }

    /// <summary>
    /// Runs as the continuation once the formation is saved. Type 3 hands off to the mining panel
    /// popup's rob handler instead of sending a request here.
    /// </summary>
    public void ChallengeBtnClickImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        switch (mBattleType) {
            case 1: {
                    NetSender.instance.SendStartArena(mOpponentInfo.ID);
                    break;
                }
            case 2: {
                    NetSender.instance.SendBattleGreateSP();
                    break;
                }

            case 3: {
                UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.thePopUp.OnRobBtnClickedImpl();
                break;
                
            }
        }
    }

    /// <summary>
    /// Counts occupied slots here against nonzero retinues in the player's general formation. For
    /// example, 6 in the general formation and 4 in the slots gives false. Equal counts pass even
    /// when the retinues differ.
    /// </summary>
    private bool AdvancedCheckFormationIsOK()
    {
        int slotRetinueNum = 0;
        for (int i = 0; i < retinueSlots.Length; i++) {
            if (retinueSlots[i].RetinueIDCache > 0) {
                slotRetinueNum++;
            }
        }
        int formationRetinueNum = 0;
        for (int j = 0; j < GameData.Instance.playerInfo.retinueFormationList.Count; j++) {
            if (GameData.Instance.playerInfo.retinueFormationList[j].retinueID > 0) {
                formationRetinueNum++;
            }
        }
        if (formationRetinueNum > slotRetinueNum) {
            Debug.LogError("retinueInFormationNum > retinueInBattleFormationNum");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Battle type 2 sends as the type 2 formation; other types send as the arena formation. The UI
    /// is refreshed from mRetinueFormationList only after the server confirms.
    /// </summary>
    private void ApplyRetinueFormationToArenaFormation()
    {
        GameMain.instance.EnterWaitServerPanel();
        if (mBattleType == 2) {
            NetSender.instance.SendGSPFormationChange(GameData.Instance.playerInfo.retinueFormationList);
        }
        else {
            NetSender.instance.SendArenaFormationChange(GameData.Instance.playerInfo.retinueFormationList);
        }
        actionAfterReceiveServerConfirm = new Action(ApplyPlayerRetinueFormationListToUI);
    }

    /// <summary>
    /// Saves the formation first. CloseBtnImpl runs immediately if nothing changed; otherwise it
    /// waits for the server confirm.
    /// </summary>
    public void Close()
    {
        CollectChangeFormationAndSendToServer(new Action(CloseBtnImpl));
    }

    private void CloseBtnImpl()
    {
        gameObject.SetActive(false);
        UIMain.Instance.theFxHideFlagManager.Show(8);
    }

    /// <summary>
    /// Copies the player's general formation into the slots on screen only. Nothing is sent until a
    /// challenge or close runs CollectChangeFormationAndSendToServer.
    /// </summary>
    public void OnApplyToTournamentBtnClicked()
    {
        for (int i = 0; i < retinueSlots.Length; i++) {
            bool hasFormationEntry = false;
            for (int j = 0; j < GameData.Instance.playerInfo.retinueFormationList.Count; j++) {
                if (i == GameData.Instance.playerInfo.retinueFormationList[j].formationID) {
                    hasFormationEntry = true;
                    retinueSlots[i].ApplyInfo(GameData.Instance.playerInfo.retinueFormationList[j].retinueID);
                    break;
                }
            }
            if (!hasFormationEntry) {
                retinueSlots[i].ApplyInfo(0);
            }
        }
    }

    /// <summary>
    /// Also clears both round labels so text left over from playback is not shown in edit mode.
    /// </summary>
    private void ShiftToChangeFormationVersion()
    {
        functionRoot_ChangeFormation.SetActive(true);
        functionRoot_BattleSimulation.SetActive(false);
        roundLabel.text = string.Empty;
        middleRoundLabel.text = string.Empty;
        vsMark.SetActive(true);
    }

    private void ShiftToBattleSimulationVersion()
    {
        functionRoot_ChangeFormation.SetActive(false);
        functionRoot_BattleSimulation.SetActive(true);
        vsMark.SetActive(false);
    }

    /// <summary>
    /// Builds one entry per slot, with formationID set to the slot index and retinueID taken from
    /// the slot.
    /// </summary>
    private void CollectChangeFormationAndSendToServer(Action inputActionAfterReceiveServerConfim)
    {
        actionAfterReceiveServerConfirm = inputActionAfterReceiveServerConfim;
        List<C_RetinueFormation> list = new List<C_RetinueFormation>();
        for (int i = 0; i < retinueSlots.Length; i++) {
            C_RetinueFormation slotFormation = new C_RetinueFormation();
            slotFormation.formationID = i;
            slotFormation.retinueID = retinueSlots[i].RetinueIDCache;
            // A retinue already placed in an earlier slot is zeroed in the later one. For example,
            // slots [5, 7, 5] become [5, 7, 0]. An empty slot matching an earlier empty one stays
            // 0.
            bool alreadyPlaced = false;
            for (int j = 0; j < list.Count; j++) {
                if (list[j].retinueID == slotFormation.retinueID) {
                    alreadyPlaced = true;
                }
            }
            if (alreadyPlaced) {
                slotFormation.retinueID = 0;
            }
            list.Add(slotFormation);
        }
        // A slot counts as unchanged only if the stored list has an entry for that formationID
        // with the same retinueID. A slot with no stored entry counts as changed even when it is
        // empty, so the list is sent.
        bool formationUnchanged = true;
        for (int k = 0; k < list.Count; k++) {
            bool slotUnchanged = false;
            for (int l = 0; l < mRetinueFormationList.Count; l++) {
                if (k == mRetinueFormationList[l].formationID) {
                    if (list[k].retinueID == mRetinueFormationList[l].retinueID) {
                        slotUnchanged = true;
                    }
                    break;
                }
            }
            if (!slotUnchanged) {
                formationUnchanged = false;
            }
        }
        // Type 3 sends the arena formation message like type 1. The continuation then waits for
        // the server to call OnServerConfirmForChangeFormation.
        if (!formationUnchanged) {

            GameMain.instance.EnterWaitServerPanel();
            switch (mBattleType) {
                case 1: {
                        NetSender.instance.SendArenaFormationChange(list);
                        break;
                    }
                case 2: {
                        NetSender.instance.SendGSPFormationChange(list);
                        break;
                    }
                case 3: {
                        NetSender.instance.SendArenaFormationChange(list);
                        break;
                    }
            }
            return;
        }
        // With no change there is no server round trip, so the continuation runs synchronously.
        OnServerConfirmForChangeFormation();
    }

    /// <summary>
    /// Called when the server confirms. The action is cleared after running, so a single confirm
    /// runs it at most once.
    /// </summary>
    public void OnServerConfirmForChangeFormation()
    {
        if (actionAfterReceiveServerConfirm != null) {
            actionAfterReceiveServerConfirm();
            actionAfterReceiveServerConfirm = null;
        }
    }

    /// <summary>
    /// Empties any slot that already holds the target retinue, so a retinue occupies at most one
    /// slot. For example, moving retinue 9 from slot 2 to slot 6 leaves slot 2 at 0.
    /// </summary>
    public void ChangeRetinue(int retinueSlotNum, int targetRetinueID)
    {
        for (int i = 0; i < retinueSlots.Length; i++) {
            if (retinueSlots[i].RetinueIDCache == targetRetinueID) {
                retinueSlots[i].ApplyInfo(0);
            }
        }
        retinueSlots[retinueSlotNum].ApplyInfo(targetRetinueID);
    }

    /// <summary>
    /// Each call takes exactly one branch, so every outer transition costs at least one frame.
    /// </summary>
    private void Update()
    {
        if (!inSimulation) {
            return;
        }
        if (recentSimulationState == SimulationState.Preparation) {
            // HP maxima and retinue layout for both sides come from the first round's detail.
            ApplyInfoToUI(mBattleDetailInfo.arenaBattleInfoDetailList[0], mBattleDetailInfo.myArenaRetinueInfoList, mBattleDetailInfo.enemyArenaRetinueInfoList);
            recentSimulationState = SimulationState.EnterArena;
        }
        else if (recentSimulationState == SimulationState.EnterArena) {
            recentSimulationState = SimulationState.FirstRound;
            recentSingleRoundState = SimulationSingleRoundState.RetinueAdvance;
            roundLabel.text = LSCManager.GetLS(LSInfo.第一轮);
            middleRoundLabel.text = LSCManager.GetLS(LSInfo.第一轮);
        }
        else if (recentSimulationState == SimulationState.FirstRound) {
            if (UpdateSingleRoundState(mBattleDetailInfo.arenaBattleInfoDetailList[0])) {
                recentSimulationState = SimulationState.SecondRound;
                recentSingleRoundState = SimulationSingleRoundState.RetinueAdvance;
                roundLabel.text = LSCManager.GetLS(LSInfo.第二轮);
                middleRoundLabel.text = LSCManager.GetLS(LSInfo.第二轮);
            }
        }
        else if (recentSimulationState == SimulationState.SecondRound) {
            // A result with fewer rounds ends here directly, skipping the score-count states. For
            // example, with 2 rounds, ThirdRound sees Count <= 2 and calls EndSimulation.
            if (mBattleDetailInfo.arenaBattleInfoDetailList.Count <= 1) {
                EndSimulation();
            }
            else if (UpdateSingleRoundState(mBattleDetailInfo.arenaBattleInfoDetailList[1])) {
                recentSimulationState = SimulationState.ThirdRound;
                recentSingleRoundState = SimulationSingleRoundState.RetinueAdvance;
                roundLabel.text = LSCManager.GetLS(LSInfo.第三轮);
                middleRoundLabel.text = LSCManager.GetLS(LSInfo.第三轮);
            }
        }
        else if (recentSimulationState == SimulationState.ThirdRound) {
            if (mBattleDetailInfo.arenaBattleInfoDetailList.Count <= 2) {
                EndSimulation();
            }
            else if (UpdateSingleRoundState(mBattleDetailInfo.arenaBattleInfoDetailList[2])) {
                roundLabel.text = LSCManager.GetLS(LSInfo.战斗结束);
                recentSimulationState = SimulationState.CountScore;
            }
        }
        else if (recentSimulationState == SimulationState.CountScore) {
            leftSide.PlayCountScoreAnimation();
            rightSide.PlayCountScoreAnimation();
            recentSimulationState = SimulationState.CountScore_Wait;
        }
        else if (recentSimulationState == SimulationState.CountScore_Wait) {
            // Moves to End only when both sides report their score animations are over.
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSimulationState = SimulationState.End;
            }
        }
        else if (recentSimulationState == SimulationState.End) {
            EndSimulation();
        }
        else if (recentSimulationState == SimulationState.Skip_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                ResetAll();
                recentSimulationState = SimulationState.End;
            }
        }
    }

    /// <summary>
    /// Returns true only in End, or for a state no branch handles. The caller then resets the phase
    /// to RetinueAdvance for the next round. Every other state returns false and is polled again on
    /// the next frame.
    /// </summary>
    private bool UpdateSingleRoundState(C_ArenaBattleInfoDetail roundDetail)
    {
        bool result;
        if (recentSingleRoundState == SimulationSingleRoundState.RetinueAdvance) {
            recentSingleRoundState = SimulationSingleRoundState.RetinueAdvance_Wait;
            leftSide.CheckCanAdvanceRetinueAndPlayAnimation();
            rightSide.CheckCanAdvanceRetinueAndPlayAnimation();
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.RetinueAdvance_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSingleRoundState = SimulationSingleRoundState.FlyingMiddleRoundLabel;
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.FlyingMiddleRoundLabel) {
            middleRoundLabel.gameObject.SetActive(true);
            // Wait polling reads isPlaying on this Animation component, so the label's clip must
            // stop on its own.
            middleRoundLabel.GetComponent<Animation>().Play();
            recentSingleRoundState = SimulationSingleRoundState.FlyingMiddleRoundLabel_Wait;
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.FlyingMiddleRoundLabel_Wait) {
            if (!middleRoundLabel.GetComponent<Animation>().isPlaying) {
                middleRoundLabel.gameObject.SetActive(false);
                recentSingleRoundState = SimulationSingleRoundState.FirstAttack;
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.FirstAttack) {
            leftSide.ClearDamageLabelList();
            rightSide.ClearDamageLabelList();
            recentSingleRoundState = SimulationSingleRoundState.FirstAttack_Wait;
            // Each side fires its own active skill, paired with the opposing side's first-dead
            // retinue list.
            leftSide.TriggerSkill(roundDetail.myActiveSkill, roundDetail.enemyFirstDeadRetinueList);
            rightSide.TriggerSkill(roundDetail.enemyActiveSkill, roundDetail.myFirstDeadRetinueList);
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.FirstAttack_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSingleRoundState = SimulationSingleRoundState.Buff;
            }
            else {
                // While waiting, the round label shows the round number and the phase name,
                // rewritten every frame.
                roundLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_轮), roundDetail.round) + " " + LSCManager.GetLS(LSInfo.先攻阶段);
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.Buff) {
            leftSide.ClearDamageLabelList();
            rightSide.ClearDamageLabelList();
            recentSingleRoundState = SimulationSingleRoundState.Buff_Wait;
            // Buff skills carry no dead-retinue list, so null is passed.
            leftSide.TriggerSkill(roundDetail.myBuffSkillList, null);
            rightSide.TriggerSkill(roundDetail.enemyBuffSkillList, null);
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.Buff_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSingleRoundState = SimulationSingleRoundState.DPS;
            }
            else {
                roundLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_轮), roundDetail.round) + " " + LSCManager.GetLS(LSInfo.buff阶段);
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.DPS) {
            leftSide.ClearDamageLabelList();
            rightSide.ClearDamageLabelList();
            recentSingleRoundState = SimulationSingleRoundState.DPS_Wait;
            // Both sides receive the same damage list; the bool is true for the left side and
            // false for the right.
            leftSide.TriggerDamageInfo(roundDetail.secondDamageList, true, roundDetail.enemySecondDmageDeadRetinueList);
            rightSide.TriggerDamageInfo(roundDetail.secondDamageList, false, roundDetail.mySecondDamageDeadRetinueList);
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.DPS_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSingleRoundState = SimulationSingleRoundState.PlayerDamage;
            }
            else {
                roundLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_轮), roundDetail.round) + " " + LSCManager.GetLS(LSInfo.秒伤阶段);
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.PlayerDamage) {
            leftSide.ClearDamageLabelList();
            rightSide.ClearDamageLabelList();
            recentSingleRoundState = SimulationSingleRoundState.PlayerDamage_Wait;

            // Player attacks are shown only when both HP values in this round's detail are above
            // zero; otherwise the phase just waits.
            if (roundDetail.myHP > 0 && roundDetail.enemyHP > 0) {
                leftSide.PlayerMasterAttack();
                leftSide.TriggerMasterDamage(roundDetail.enemyMasterDamage);
                rightSide.PlayerMasterAttack();
                rightSide.TriggerMasterDamage(roundDetail.myMasterDamage);
            }

            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.PlayerDamage_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSingleRoundState = SimulationSingleRoundState.DeadSkill;
            }
            else {
                roundLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_轮), roundDetail.round) + " " + LSCManager.GetLS(LSInfo.玩家伤害阶段);
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.DeadSkill) {
            leftSide.ClearDamageLabelList();
            rightSide.ClearDamageLabelList();
            recentSingleRoundState = SimulationSingleRoundState.DeadSkill_Wait;
            leftSide.TriggerSkill(roundDetail.myDeadSkillList, roundDetail.enemyThirdDmageDeadRetinueList);
            rightSide.TriggerSkill(roundDetail.enemyDeadSkillList, roundDetail.myThirdDamageDeadRetinueList);
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.DeadSkill_Wait) {
            if (leftSide.CheckAnimationIsOver() && rightSide.CheckAnimationIsOver()) {
                recentSingleRoundState = SimulationSingleRoundState.End;
            }
            else {
                roundLabel.text = string.Format(LSCManager.GetLS(LSInfo.第_轮), roundDetail.round) + " " + LSCManager.GetLS(LSInfo.死愿阶段);
            }
            result = false;
        }
        else if (recentSingleRoundState == SimulationSingleRoundState.End) {
            // Silence marks are cleared once the round is finished.
            leftSide.ClearAllSilenceMark();
            rightSide.ClearAllSilenceMark();
            result = true;
        }
        else
            result = true;
        return result;
    }

    /// <summary>
    /// Playback entry point, also used by replay. A time scale of 1.5 speeds up every animation
    /// that depends on Time during playback, until EndSimulation resets it.
    /// </summary>
    public void PopUp(bool isWin, C_ArenaBattleInfo battleInfo, List<C_Item> rewardItems)
    {
        Time.timeScale = 1.5f;
        PopUp();
        for (int i = 0; i < retinueSlots.Length; i++) {
            // Disables the colliders so the slots cannot be edited during playback.
            retinueSlots[i].GetComponent<Collider>().enabled = false;
        }
        mBattleDetailInfo = battleInfo;
        mIsWin = isWin;
        // The rewards are copied through a temporary list because replay passes mRewardItems
        // itself; clearing it first would otherwise empty the source before AddRange.
        List<C_Item> collection = new List<C_Item>();
        collection.AddRange(rewardItems);
        mRewardItems.Clear();
        mRewardItems.AddRange(collection);
        ShiftToBattleSimulationVersion();
        simulationRoot.SetActive(true);
        theBattleResultPanel.Close();
        inSimulation = true;
        simulationIsOver = false;
        // The next Update picks up Preparation and starts the playback.
        recentSimulationState = SimulationState.Preparation;
    }

    /// <summary>
    /// Scores come from finalStatus, not from the last round played, so a skipped or shortened
    /// playback still shows the final result.
    /// </summary>
    private void EndSimulation()
    {
        Time.timeScale = 1f;
        simulationRoot.SetActive(false);
        functionRoot_BattleSimulation.SetActive(false);
        theBattleResultPanel.SetScore(leftSide.CountScore(mBattleDetailInfo.finalStatus.myHP, mBattleDetailInfo.finalStatus.myFormationList), rightSide.CountScore(mBattleDetailInfo.finalStatus.enemyHP, mBattleDetailInfo.finalStatus.enemyFormationList), mIsWin, mRewardItems);
        inSimulation = false;
        simulationIsOver = true;

        // Each battle type checks its own tutorial step once the result is shown.
        if (mBattleType == 1) {
            TutorialManager.Instance.CheckTutorial(3101, true);
        }
        else if (mBattleType == 2) {
            TutorialManager.Instance.CheckTutorial(4401, true);
        }
    }

    public void CloseAfterSimulationIsOver()
    {
    }

    /// <summary>
    /// Closes without saving the formation. It does nothing until the simulation has ended.
    /// </summary>
    public void OnGetItemRootConfirmBtnClicked()
    {
        if (simulationIsOver) {
            CloseBtnImpl();
        }
    }

    /// <summary>
    /// Restarts playback from Preparation with the stored result, win flag and rewards.
    /// </summary>
    public void OnGetItemRootReplayBtnClicked()
    {
        PopUp(mIsWin, mBattleDetailInfo, mRewardItems);
    }

    /// <summary>
    /// Sets each side's HP maximum from this detail's HP before placing the retinues. The LogError
    /// lines only report list counts.
    /// </summary>
    private void ApplyInfoToUI(C_ArenaBattleInfoDetail battleInfoDetail, List<C_ArenaRetinueInfo> myArenaRetiueInfoList, List<C_ArenaRetinueInfo> enemyArenaRetinueInfoList)
    {
        leftSide.thePlayerProp.InitPlayerMaxHP(battleInfoDetail.myHP);
        rightSide.thePlayerProp.InitPlayerMaxHP(battleInfoDetail.enemyHP);
        Debug.LogError("battleInfoDetail.myRetinueFormationList.Count = " + battleInfoDetail.myRetinueFormationList.Count);
        Debug.LogError("myArenaRetiueInfoList = " + myArenaRetiueInfoList.Count);
        Debug.LogError("battleInfoDetail.enemyRetinueFormationList.Count = " + battleInfoDetail.enemyRetinueFormationList.Count);
        Debug.LogError("enemyArenaRetinueInfoList = " + enemyArenaRetinueInfoList.Count);
        leftSide.ApplyRetinueInfo(battleInfoDetail.myRetinueFormationList, myArenaRetiueInfoList);
        rightSide.ApplyRetinueInfo(battleInfoDetail.enemyRetinueFormationList, enemyArenaRetinueInfoList);
    }

    /// <summary>
    /// Clones the template under the operating root and activates the copy. The flight uses the two
    /// transforms' local positions and 1f as the last Init argument.
    /// </summary>
    public void CreateFlyingObject(int heroType, Transform startPosition, Transform endPosition)
    {
        GameObject gameObject = NGUITools.AddChild(arenaPanelFlyingObjectOperatingRoot.gameObject, arenaPanelFlyingObject.gameObject);
        gameObject.SetActive(true);
        gameObject.GetComponent<ArenaPanelFlyingObject>().Init(startPosition.transform.localPosition, endPosition.transform.localPosition, 1f);
    }

    /// <summary>
    /// Ignored once End is reached. Otherwise it switches to Skip_Wait at double speed from
    /// whatever state was running.
    /// </summary>
    public void OnSkipBtnClicked()
    {
        if (recentSimulationState != SimulationState.End) {
            Time.timeScale = 2f;
            recentSimulationState = SimulationState.Skip_Wait;
        }
    }

    private void ResetAll()
    {
    }
}
