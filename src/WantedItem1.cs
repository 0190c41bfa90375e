/*
 * Draws one boss row in the shared boss list and keeps it in one of three states: alive, dead or
 * escaped. Init fills the fixed fields and calls BossDataRefresh, which picks the state from hp
 * and escape time; ReceiveBossInfoChange runs it again. While the boss is alive, Update redraws
 * the countdown each frame and moves the row to the escaped state once the escape time passes.
 * Clicking an alive row opens the start-battle panel, and clicking any other row sends a boss
 * operation request.
 */
using UnityEngine;
using JSONClass;
using GameCsvConfig;

public class WantedItem1 : MonoBehaviour
{
    public UISprite Icon;

    public UISprite Border;

    public UILabel Name;

    public UILabel FinderName;

    public UILabel LeftTime;

    public UISlider BossHpBar;

    public UILabel BossHp;

    public UISprite BossState;

    public UILabel KillerName;

    public GameObject StartPart;

    public GameObject EndPart;

    public GameObject KillPart;

    public GameObject RewardBtn;

    C_WantedBoss mBoss;

    BOSS_STATE mBossState;

    /// <summary>
    /// Last second count drawn; -1 makes the first SetLeftTime call, even with 0, write the label.
    /// </summary>
    int mLeftSec = -1;

    public void Init(C_WantedBoss boss)
    {
        mBoss = boss;

        BossConfigManager.BossConfig bc = BossConfigManager.GetBossConfig(boss.bossID);
        Icon.spriteName = bc.portrait;
        Border.spriteName = "ItemBack_"+HelperTools.GetRarityName(boss.rarity);
        FinderName.text = boss.finderName;
        // NGUI colour prefix chosen by rarity; values outside 1 to 8 keep white.
        string rarityColor = "[FFFFFF]";
        switch (boss.rarity)
        {
            case 1:
                rarityColor = "[FFFFFF]";
                break;
            case 2:
                rarityColor = "[00FF00]";
                break;
            case 3:
                rarityColor = "[00DCFF]";
                break;
            case 4:
                rarityColor = "[FFFF00]";
                break;
            case 5:
                rarityColor = "[B400FF]";
                break;
            case 6:
                rarityColor = "[FF8200]";
                break;
            case 7:
                rarityColor = "[FF6496]";
                break;
            case 8:
                rarityColor = "[FF0000]";
                break;
        }
        Name.text = rarityColor+bc.name;

        BossDataRefresh();
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        BossStateUpdate();
	}

    private void BossStateUpdate()
    {
        // Only the alive state changes over time; dead and escaped rows stay fixed.
        switch (mBossState)
        {
            case BOSS_STATE.AliveState:
                if (mBoss.escapeTime > GameTimeManager.instance.Local_MS)
                {
                    SetLeftTime(mBoss.escapeTime);
                }
                else
                {
                    ChangeBossState(BOSS_STATE.EscapeState);
                }
                break;
        }
    }

    void ChangeBossState(BOSS_STATE targetState)
    {
        mBossState = targetState;
        switch (targetState)
        {
            case BOSS_STATE.AliveState:
                StartPart.SetActive(true);
                EndPart.SetActive(false);
                SetLeftTime(mBoss.escapeTime);
                break;
            case BOSS_STATE.DieState:
                StartPart.SetActive(false);
                EndPart.SetActive(true);
                SetLeftTime(0);
                KillPart.SetActive(true);
                KillerName.text = mBoss.killerName;
                BossState.spriteName = "state1";
                // The reward button shows only when the player attacked this boss.
                RewardBtn.SetActive(mBoss.isAttack);
                break;
            case BOSS_STATE.EscapeState:
                StartPart.SetActive(false);
                EndPart.SetActive(true);
                SetLeftTime(0);
                KillPart.SetActive(false);
                BossState.spriteName = "state2";
                RewardBtn.SetActive(false);
                break;
        }
    }

    void BossDataRefresh()
    {
        // Death wins over escape, so a boss at 0 hp past its escape time is shown as dead. The hp
        // bar is set only in the alive case.
        if (mBoss.curHp <= 0)
        {
            ChangeBossState(BOSS_STATE.DieState);
        }
        else if(mBoss.escapeTime <= GameTimeManager.instance.Local_MS)
        {
            Debug.Log(mBoss.escapeTime);
            ChangeBossState(BOSS_STATE.EscapeState);
        }
        else
        {
            SetBossBlood(mBoss.curHp, mBoss.maxHp);
            ChangeBossState(BOSS_STATE.AliveState);
        }
    }

    void SetBossBlood(double hp, double fullHp)
    {
        BossHpBar.sliderValue = (float)(hp / fullHp);
        BossHp.text = HelperTools.TranslateDoubleToGString(hp)+ "/"+ HelperTools.TranslateDoubleToGString(fullHp);
    }

    /// <summary>
    /// Rounds the remaining milliseconds up, so 61500 ms left shows 62 seconds as 01:02. A deadline
    /// already passed shows 0.
    /// </summary>
    void SetLeftTime(long deadline)
    {
        int leftSec = 0;
        if (deadline > GameTimeManager.instance.Local_MS)
        {
            leftSec = Mathf.CeilToInt((deadline - GameTimeManager.instance.Local_MS) / 1000.0f);

        }
        SetLeftTime(leftSec);
    }
    /// <summary>
    /// Rewrites the label only when the second count changes. Minutes take at least two digits, so
    /// 6000 s shows 100:00.
    /// </summary>
    void SetLeftTime(int leftsec)
    {
        if (mLeftSec != leftsec)
        {
            mLeftSec = leftsec;
            int minute = mLeftSec / 60;
            int sec = mLeftSec % 60;
            LeftTime.text = minute.ToString("D2") + ":" + sec.ToString("D2");
        }
    }

    public void OnBossItemClick()
    {
        if (mBossState == BOSS_STATE.AliveState)
        {
            UIMain.Instance.theWantedBossPanel.ReceiveStartBattle(mBoss);
        }
        else
        {
            //请求逃跑或者删除boss
            GameMain.instance.EnterWaitServerPanel();
            // Sends false as the second argument, unlike the true sent by
            // WantedBossPanel.ClearBossList, and waits for the server.
            NetSender.instance.SendBossOperate(mBoss.instanceID, false);
        }
    }

    enum BOSS_STATE
    {
        AliveState,
        DieState,
        EscapeState,
    }

    public void ReceiveBossInfoChange()
    {
        BossDataRefresh();
    }
}
