using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One side of the arena replay: its leader and ten follower slots, 0 to 4 in front and 5 to 9
/// behind (slot n + 5 steps up when slot n falls). The replay panel drives both sides phase by
/// phase and waits until each reports its animations over.
/// </summary>
public class BattleSimulationSingleSide : MonoBehaviour
{
    public BattleSimulationPlayerProp thePlayerProp;
    public BattleSimulationSingleRetinue[] retinues = new BattleSimulationSingleRetinue[0];
    public BattleSimulationSingleSide oppositeSide;

    /// <summary>
    /// Seconds a skill or damage phase keeps a side busy: the hit lands after 0.9 s and the
    /// health bar follows a second later.
    /// </summary>
    const float DamagePhaseSeconds = 2f;
    const float AdvanceSeconds = 1f;
    const float CountScoreSeconds = 1.5f;

    float busyUntil;

    void KeepBusyFor(float seconds)
    {
        busyUntil = Mathf.Max(busyUntil, Time.time + seconds);
    }

    public bool CheckAnimationIsOver()
    {
        return Time.time >= busyUntil;
    }

    public void Clear()
    {
        thePlayerProp.Clear();
        for (int i = 0; i < retinues.Length; i++)
        {
            retinues[i].Clear();
        }
        busyUntil = 0f;
    }

    /// <summary>
    /// Shows the opponent and their arena formation while the player arranges their own.
    /// </summary>
    public void ApplyInfoInChangeFormationPhase(C_OpponentInfo inputOpponent)
    {
        thePlayerProp.InitInChangingFormation(inputOpponent.name, inputOpponent.isMale);
        for (int i = 0; i < retinues.Length; i++)
        {
            C_ArenaRetinueInfo info = null;
            if (inputOpponent.retinueInfoList != null)
            {
                for (int j = 0; j < inputOpponent.retinueInfoList.Count; j++)
                {
                    if (inputOpponent.retinueInfoList[j].formationID == i)
                    {
                        info = inputOpponent.retinueInfoList[j];
                    }
                }
            }
            if (info != null)
            {
                retinues[i].Init(info.retinueID, info.rank);
            }
            else
            {
                retinues[i].Init(0, -1);
            }
        }
    }

    /// <summary>
    /// Puts each follower of the fight into its formation slot with its fight health.
    /// </summary>
    public void ApplyRetinueInfo(List<C_RetinueFormation> formationList, List<C_ArenaRetinueInfo> retinueInfoList)
    {
        for (int i = 0; i < retinues.Length; i++)
        {
            int retinueID = 0;
            for (int j = 0; j < formationList.Count; j++)
            {
                if (formationList[j].formationID == i)
                {
                    retinueID = formationList[j].retinueID;
                }
            }
            C_ArenaRetinueInfo info = null;
            for (int j = 0; j < retinueInfoList.Count; j++)
            {
                if (retinueID > 0 && retinueInfoList[j].retinueID == retinueID)
                {
                    info = retinueInfoList[j];
                }
            }
            if (info != null)
            {
                retinues[i].Init(retinueID, info.rank);
                retinues[i].Init(info);
            }
            else
            {
                retinues[i].Init(0, -1);
            }
        }
    }

    /// <summary>
    /// A fallen or empty front slot takes the living follower behind it.
    /// </summary>
    public void CheckCanAdvanceRetinueAndPlayAnimation()
    {
        for (int i = 0; i < 5 && i + 5 < retinues.Length; i++)
        {
            BattleSimulationSingleRetinue front = retinues[i];
            BattleSimulationSingleRetinue back = retinues[i + 5];
            if (!front.IsAlive() && back.IsAlive())
            {
                back.CopyToOtherSingleRetinue(front);
                StartCoroutine(DelayedFinishAdvance(back));
                KeepBusyFor(AdvanceSeconds);
            }
        }
    }

    IEnumerator DelayedFinishAdvance(BattleSimulationSingleRetinue mover)
    {
        yield return new WaitForSeconds(AdvanceSeconds * 0.5f);
        mover.CopyToOtherSingleRetinueImpl();
    }

    public void ClearDamageLabelList()
    {
        for (int i = 0; i < retinues.Length; i++)
        {
            retinues[i].ClearDamageLabelList();
        }
    }

    /// <summary>
    /// Each skill is played by the follower on this side that carries it; then the opponent's
    /// followers named in deadList fall.
    /// </summary>
    public void TriggerSkill(List<C_ArenaBattleSkillDetail> skillList, List<int> deadList)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            BattleSimulationSingleRetinue owner = FindSkillOwner(skillList[i].skillID);
            if (owner != null)
            {
                owner.TriggerSkill(skillList[i], oppositeSide, this);
                KeepBusyFor(DamagePhaseSeconds);
            }
        }
        MarkOppositeDead(deadList);
    }

    BattleSimulationSingleRetinue FindSkillOwner(int skillID)
    {
        for (int i = 0; i < retinues.Length; i++)
        {
            if (retinues[i].retinueIDCache <= 0)
            {
                continue;
            }
            RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinues[i].retinueIDCache);
            if (config.retinueActiveSkill.SkillID == skillID)
            {
                return retinues[i];
            }
            for (int j = 0; j < config.retinuePassiveSkill.Length; j++)
            {
                if (config.retinuePassiveSkill[j].SkillID == skillID)
                {
                    return retinues[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The per-second damage list holds both sides' hits: positions 0 to 9 are hits by the left
    /// side on the right side's slots, 10 to 19 hits by the right side on the left side's.
    /// </summary>
    public void TriggerDamageInfo(List<C_ArenaBattleDamage> damageList, bool isLeftSide, List<int> deadList)
    {
        int offset = isLeftSide ? 0 : 10;
        for (int i = 0; i < damageList.Count; i++)
        {
            int position = damageList[i].enemyPosition - offset;
            if (position < 0 || position >= 10 || position >= oppositeSide.retinues.Length)
            {
                continue;
            }
            BattleSimulationSingleRetinue target = oppositeSide.retinues[position];
            target.ApplyDamageInfo(damageList[i].damage, System.Math.Max(0.0, target.recentHP - damageList[i].damage));
            KeepBusyFor(DamagePhaseSeconds);
        }
        MarkOppositeDead(deadList);
    }

    void MarkOppositeDead(List<int> deadList)
    {
        if (deadList == null)
        {
            return;
        }
        for (int i = 0; i < deadList.Count; i++)
        {
            if (deadList[i] >= 0 && deadList[i] < oppositeSide.retinues.Length)
            {
                oppositeSide.retinues[deadList[i]].SetDeadMark();
            }
        }
    }

    public void PlayerMasterAttack()
    {
        thePlayerProp.PlayAnimation();
        KeepBusyFor(AdvanceSeconds);
    }

    /// <summary>
    /// This side's leader takes the hit from the other leader.
    /// </summary>
    public void TriggerMasterDamage(double damage)
    {
        thePlayerProp.GetDamage(damage);
        KeepBusyFor(AdvanceSeconds);
    }

    public void ClearAllSilenceMark()
    {
        for (int i = 0; i < retinues.Length; i++)
        {
            retinues[i].HideSilenceMark();
        }
    }

    public void PlayCountScoreAnimation()
    {
        if (thePlayerProp.isAlive())
        {
            thePlayerProp.PlayCountScoreAnimation();
        }
        for (int i = 0; i < retinues.Length; i++)
        {
            if (retinues[i].IsAlive())
            {
                retinues[i].PlayCountScoreAnimation();
            }
        }
        KeepBusyFor(CountScoreSeconds);
    }

    /// <summary>
    /// A living leader scores 3 and each follower still standing at the end scores 1.
    /// </summary>
    public BattleSimulationOneSideCountPointStruct CountScore(double finalHP, List<C_RetinueFormation> finalFormationList)
    {
        BattleSimulationOneSideCountPointStruct result = new BattleSimulationOneSideCountPointStruct();
        result.playerName = thePlayerProp.playerNameCache;
        result.playerPortraitName = thePlayerProp.playerPortrait.spriteName;
        result.singleCountPointInfoList = new List<BattleSimulationCountPointStruct>();
        if (finalHP > 0)
        {
            BattleSimulationCountPointStruct playerPoint = new BattleSimulationCountPointStruct();
            playerPoint.isPlayer = true;
            playerPoint.playerName = result.playerName;
            playerPoint.playerPortraitName = result.playerPortraitName;
            result.singleCountPointInfoList.Add(playerPoint);
            result.totalPoint += 3;
        }
        for (int i = 0; i < finalFormationList.Count; i++)
        {
            int retinueID = finalFormationList[i].retinueID;
            if (retinueID <= 0)
            {
                continue;
            }
            RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinueID);
            BattleSimulationCountPointStruct retinuePoint = new BattleSimulationCountPointStruct();
            retinuePoint.retinueName = config.name;
            retinuePoint.retinueSpriteName = config.portrait;
            int slot = finalFormationList[i].formationID;
            if (slot >= 0 && slot < retinues.Length && retinues[slot].rarityBack != null)
            {
                retinuePoint.retinueRarityMarkName = retinues[slot].rarityBack.spriteName;
            }
            result.singleCountPointInfoList.Add(retinuePoint);
            result.totalPoint += 1;
        }
        return result;
    }

    /// <summary>
    /// IDs of the followers this side shows now: the formation slots being arranged (when they
    /// sit under this side) and the replay's slots.
    /// </summary>
    public List<int> GetRecetnShowingRetinueList()
    {
        List<int> result = new List<int>();
        ChangingFormationRetinueSlot[] formationSlots = GetComponentsInChildren<ChangingFormationRetinueSlot>();
        for (int i = 0; i < formationSlots.Length; i++)
        {
            if (formationSlots[i].RetinueIDCache > 0 && !result.Contains(formationSlots[i].RetinueIDCache))
            {
                result.Add(formationSlots[i].RetinueIDCache);
            }
        }
        for (int i = 0; i < retinues.Length; i++)
        {
            if (retinues[i].retinueIDCache > 0 && !result.Contains(retinues[i].retinueIDCache))
            {
                result.Add(retinues[i].retinueIDCache);
            }
        }
        return result;
    }
}
