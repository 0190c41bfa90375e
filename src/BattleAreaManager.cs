using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tappable area of the battle screen. Its type says what a tap does: hit the enemy (Normal),
/// hit twice as hard during the enemy's weak point (CriticalHit), dodge a charged skill before its
/// charge runs out (AvoidAttack), or break the points of a continuous skill before it ends
/// (Interruption). Timed types report their outcome to BattleManager when they run out. Floating
/// shields of an enemy skill cover the area until they are tapped away.
/// </summary>
public class BattleAreaManager : MonoBehaviour
{
    public GameObject normalAreaGO;
    public GameObject criticalHitAreaGO;
    public GameObject avoidAttackAreaGO;
    public GameObject interruptionAreaGO;
    public GameObject floatingShieldRootGO;
    public UILabel restCountLabel;

    public BattleAreaType recentBattleAreaType = BattleAreaType.None;

    /// <summary>
    /// Fired when the area turns to AvoidAttack or Interruption, and when it turns to any other
    /// type (the survivor battle's clock stops meanwhile).
    /// </summary>
    public System.Action changedToAvoidOrInter;
    public System.Action changedToOther;

    private float restTime;
    private bool isTimed;
    private int restTapTimes;
    private List<double> floatingShieldCapacityList = new List<double>();

    void Update()
    {
        if (isTimed == false || BattleManager.Instance == null || BattleManager.Instance.IsPause())
        {
            return;
        }
        restTime -= Time.deltaTime;
        if (restTime > 0)
        {
            return;
        }
        isTimed = false;
        if (recentBattleAreaType == BattleAreaType.AvoidAttack)
        {
            BattleManager.Instance.AvoidAttackFailed();
        }
        else if (recentBattleAreaType == BattleAreaType.Interruption)
        {
            BattleManager.Instance.InterruptionFailed();
        }
        else if (recentBattleAreaType == BattleAreaType.CriticalHit)
        {
            BattleManager.Instance.CriticalClickTimeOut();
        }
    }

    /// <summary>
    /// Drops the running timer, the taps still owed and the floating shields; the type stays (a
    /// battle sets it to None itself when it ends).
    /// </summary>
    public void Clear()
    {
        isTimed = false;
        restTime = 0f;
        restTapTimes = 0;
        floatingShieldCapacityList.Clear();
        ApplyRestCount();
        ApplyShield();
    }

    public void SetBattleAreaType(BattleAreaType inputBattleAreaType)
    {
        isTimed = false;
        ApplyAreaType(inputBattleAreaType);
    }

    /// <summary>
    /// A timed type: for AvoidAttack the difficulty is the number of taps the dodge takes (at
    /// least one).
    /// </summary>
    public void SetBattleAreaType(BattleAreaType inputBattleAreaType, float duration, int avoidDifficulty)
    {
        restTime = duration;
        isTimed = duration > 0;
        restTapTimes = Mathf.Max(1, avoidDifficulty);
        ApplyAreaType(inputBattleAreaType);
    }

    /// <summary>
    /// duration is in milliseconds, as the skill config gives it; each break point takes one tap
    /// plus one per breakPointDifficulty.
    /// </summary>
    public void SetBattleAreaTypeToInterruption(float duration, int breakPointNum, int breakPointDifficulty)
    {
        restTime = duration / 1000f;
        isTimed = restTime > 0;
        restTapTimes = Mathf.Max(1, breakPointNum) * (1 + Mathf.Max(0, breakPointDifficulty));
        ApplyAreaType(BattleAreaType.Interruption);
    }

    /// <summary>
    /// duration is the weak point time in milliseconds.
    /// </summary>
    public void SetBattleAreaTypeToCriticalHit(float duration)
    {
        restTime = duration / 1000f;
        isTimed = restTime > 0;
        ApplyAreaType(BattleAreaType.CriticalHit);
    }

    public void CreateShieldOnNormalBattleArea(int shieldNum, double shieldCapacity)
    {
        for (int i = 0; i < shieldNum; i++)
        {
            floatingShieldCapacityList.Add(shieldCapacity);
        }
        ApplyShield();
    }

    public bool GetFloatingShieldIsActivated()
    {
        return floatingShieldCapacityList.Count > 0;
    }

    #region Clicks

    /// <summary>
    /// NGUI's click on the area's collider.
    /// </summary>
    void OnClick()
    {
        OnBattleAreaClicked();
    }

    /// <summary>
    /// A tap on the area: what it does depends on the area's type.
    /// </summary>
    public void OnBattleAreaClicked()
    {
        if (BattleManager.Instance.IsPause())
        {
            return;
        }
        if (recentBattleAreaType == BattleAreaType.Normal)
        {
            BattleManager.Instance.OnNormalVersionClick();
        }
        else if (recentBattleAreaType == BattleAreaType.CriticalHit)
        {
            BattleManager.Instance.OnCriticalHitVersionClick();
        }
        else if (recentBattleAreaType == BattleAreaType.AvoidAttack)
        {
            restTapTimes--;
            ApplyRestCount();
            if (restTapTimes <= 0)
            {
                isTimed = false;
                BattleManager.Instance.AvoidAttackSuccess();
            }
        }
        else if (recentBattleAreaType == BattleAreaType.Interruption)
        {
            restTapTimes--;
            ApplyRestCount();
            BattleManager.Instance.OnInterruptionVersionClick(Mathf.Max(restTapTimes, 0));
            if (restTapTimes <= 0)
            {
                isTimed = false;
                BattleManager.Instance.InterruptionSuccess();
            }
        }
    }

    /// <summary>
    /// A tap on the first floating shield takes the player's attack off its capacity; it breaks at
    /// zero.
    /// </summary>
    public void OnFloatingShieldClicked()
    {
        if (floatingShieldCapacityList.Count == 0 || BattleManager.Instance.IsPause())
        {
            return;
        }
        floatingShieldCapacityList[0] -= BattleManager.Instance.playerBattleInfo.damageAttack;
        if (floatingShieldCapacityList[0] <= 0)
        {
            floatingShieldCapacityList.RemoveAt(0);
        }
        ApplyShield();
    }

    #endregion

    void ApplyAreaType(BattleAreaType inputBattleAreaType)
    {
        recentBattleAreaType = inputBattleAreaType;

        SetActive(normalAreaGO, inputBattleAreaType == BattleAreaType.Normal);
        SetActive(criticalHitAreaGO, inputBattleAreaType == BattleAreaType.CriticalHit);
        SetActive(avoidAttackAreaGO, inputBattleAreaType == BattleAreaType.AvoidAttack);
        SetActive(interruptionAreaGO, inputBattleAreaType == BattleAreaType.Interruption);
        ApplyRestCount();
        ApplyShield();

        bool isAvoidOrInter = inputBattleAreaType == BattleAreaType.AvoidAttack || inputBattleAreaType == BattleAreaType.Interruption;
        if (isAvoidOrInter)
        {
            if (changedToAvoidOrInter != null)
            {
                changedToAvoidOrInter();
            }
        }
        else
        {
            if (changedToOther != null)
            {
                changedToOther();
            }
        }
    }

    void ApplyRestCount()
    {
        if (restCountLabel == null)
        {
            return;
        }
        bool show = recentBattleAreaType == BattleAreaType.AvoidAttack || recentBattleAreaType == BattleAreaType.Interruption;
        restCountLabel.text = show ? Mathf.Max(restTapTimes, 0).ToString() : string.Empty;
    }

    void ApplyShield()
    {
        SetActive(floatingShieldRootGO, floatingShieldCapacityList.Count > 0);
    }

    static void SetActive(GameObject go, bool active)
    {
        if (go != null)
        {
            go.SetActive(active);
        }
    }
}
