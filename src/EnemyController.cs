/*
 * Drives the on-screen enemy portrait in battle. InitEnemyCharacter loads the enemy's textures,
 * border, type, name and level, resets the animated model and border effects, then enters Idle.
 * SetEnemyState is where recentEnemyState changes: it plays the matching clip on
 * bossCharacterController and, for Hit, SkillHit, Attack and Trick, queues a return to Idle timed
 * to the clip's length. Update counts time toward that queued state and applies it when the wait
 * has passed, while Charge, Skill and Dead cancel any queued return. The length getters let
 * callers time their own steps to the Die, Hurt and Attack clips.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour
{
    public UITexture enemyCharacher;
    public UISprite enemyBorder;
    public UISprite enemyType;
    public UILabel enemyName;
    public UILabel enemyLV;
    public GameObject borderEffectRoot;
    /// <summary>
    /// Each entry receives the enemy's alpha texture, the portrait's size and a tint chosen from
    /// the border name in InitEnemyCharacter.
    /// </summary>
    public UITexture[] borderEffectTextures;

    /// <summary>
    /// Debug display: when assigned, it shows the name of the last state passed to SetEnemyState,
    /// even when the state rules refused that request.
    /// </summary>
    public UILabel recentStateShowingLabel;
    EnemyState recentEnemyState = EnemyState.None;
    public EnemyState RecentEnemyState
    {
        get { return recentEnemyState; }
    }
    /// <summary>
    /// State to apply once accumulatedTime exceeds waitTime; None means nothing is pending. Charge,
    /// Skill and Dead reset it to None, so a timed return to Idle cannot cut into those clips.
    /// </summary>
    EnemyState enemyStateWaitingToShow = EnemyState.None;
    float waitTime;
    float accumulatedTime;

    /// <summary>
    /// Legacy Animation component on the enemy model. Every clip used below is looked up on it by
    /// its string name.
    /// </summary>
    public Animation bossCharacterController;
    
    void Start()
    {

    }

    /// <summary>
    /// Picks one of three portrait sizes from the panel's height-to-width ratio. A 1080 by 1920
    /// view gives 1920 / 1080 ≈ 1.78, which meets 1.77 and yields 450 by 580. A ratio of 1.6 gives
    /// 363 by 468, and anything under 1.55 gives 308 by 397.
    /// </summary>
    void AdjustMonsterWHByDPI()
    {
        Vector2 test = BattleManager.Instance.GetComponent<UIPanel>().GetViewSize();
        float DPI = (float)test.y / (float)test.x;
        if (DPI >= 1.77)
        {
            enemyCharacher.width = 450;
            enemyCharacher.height = 580;
        }
        else if (DPI >= 1.55)
        {
            enemyCharacher.width = 363;
            enemyCharacher.height = 468;
        }
        else
        {
            enemyCharacher.width = 308;
            enemyCharacher.height = 397;
        }
    }

    /// <summary>
    /// Timer for the queued state. Frame time accumulates until it is strictly past waitTime, then
    /// the state is applied and the queue is cleared. For a 0.8 s Hurt clip, Idle is set on the
    /// first frame whose running total exceeds 0.8.
    /// </summary>
    void Update()
    {
        if (enemyStateWaitingToShow != EnemyState.None)
        {
            accumulatedTime += Time.deltaTime;

            if (accumulatedTime > waitTime)
            {
                SetEnemyState(enemyStateWaitingToShow);
                enemyStateWaitingToShow = EnemyState.None;
            }
        }
    }

    /// <summary>
    /// True only during SetChestDie's call to SetEnemyState, so that the Dead branch plays
    /// DieFadeOut instead of Die. It is reset right after, so later deaths use Die.
    /// </summary>
    bool chestDie = false;
    public void SetChestDie()
    {
        chestDie = true;
        SetEnemyState(EnemyState.Dead);
        chestDie = false;
    }
    /// <summary>
    /// Each block below tests the requested state separately. Hit and SkillHit are ignored while
    /// the current state is Attack, Dead, Skill or Trick, and Attack is ignored during Skill or
    /// Trick, so those clips are not cut short. Idle, Charge, Skill and Trick are accepted from any
    /// state, and Dead from any state except Dead.
    /// </summary>
    public void SetEnemyState(EnemyState targetEnemyState)
    {
        if (targetEnemyState == EnemyState.Idle)
        {
            recentEnemyState = targetEnemyState;
            if (bossCharacterController != null)
            {
                // idleType is set in InitEnemyCharacter: 1 selects GoblinIdle and 2 selects
                // AltarIdle. Otherwise the generic Idle clip plays if the model has one, and an
                // error is logged if it does not.
                if (idleType == 1)
                    bossCharacterController.Play("GoblinIdle");
                else if (idleType == 2)
                    bossCharacterController.Play("AltarIdle");
                else if (bossCharacterController.GetClip("Idle") != null)
                    bossCharacterController.Play("Idle");
                else
                    Debug.LogError("NotFound Animation Idle");
            }
        }

        if (targetEnemyState == EnemyState.Hit &&
           recentEnemyState != EnemyState.Attack &&
           recentEnemyState != EnemyState.Dead &&
           recentEnemyState != EnemyState.Skill &&
           recentEnemyState != EnemyState.Trick)
        {
            recentEnemyState = targetEnemyState;

            if (bossCharacterController != null)
            {
                // Stopping first makes a repeated hit replay Hurt from its start. The clip's
                // length sets when Update returns the enemy to Idle.
                bossCharacterController.Stop();
                bossCharacterController.Play("Hurt", PlayMode.StopAll);
                RegisterEnemyStateWaitingToShow(EnemyState.Idle, bossCharacterController.GetComponent<Animation>().GetClip("Hurt").length);
            }
        }

        if (targetEnemyState == EnemyState.SkillHit &&
           recentEnemyState != EnemyState.Attack &&
           recentEnemyState != EnemyState.Dead &&
           recentEnemyState != EnemyState.Skill &&
           recentEnemyState != EnemyState.Trick)
        {
            recentEnemyState = targetEnemyState;

            if (bossCharacterController != null)
            {
                // Same pattern as Hit, timed to the SkillHit clip.
                bossCharacterController.Stop();
                bossCharacterController.Play("SkillHit", PlayMode.StopAll);
                RegisterEnemyStateWaitingToShow(EnemyState.Idle, bossCharacterController.GetComponent<Animation>().GetClip("SkillHit").length);
            }
        }

        if (targetEnemyState == EnemyState.Attack &&
            recentEnemyState != EnemyState.Skill &&
            recentEnemyState != EnemyState.Trick)
        {
            recentEnemyState = targetEnemyState;

            if (bossCharacterController != null)
            {
                // Unlike the hit clips, Attack is played without Stop. Registering Idle replaces
                // any earlier pending Idle and restarts the timer at the Attack clip's length.
                bossCharacterController.Play("Attack");
                RegisterEnemyStateWaitingToShow(EnemyState.Idle, bossCharacterController.GetComponent<Animation>().GetClip("Attack").length);
            }
        }
        if (targetEnemyState == EnemyState.Charge)
        {
            recentEnemyState = targetEnemyState;

            if (bossCharacterController != null)
            {
                // Ready plays now and Charge is queued to follow it. No return to Idle is
                // scheduled, so the enemy stays in Charge until another state is requested.
                bossCharacterController.Play("Ready");
                bossCharacterController.PlayQueued("Charge");
            }
            enemyStateWaitingToShow = EnemyState.None;
        }
        if (targetEnemyState == EnemyState.Skill)
        {
            recentEnemyState = EnemyState.Skill;
            if (bossCharacterController != null)
                bossCharacterController.Play("Skill");
            enemyStateWaitingToShow = EnemyState.None;
        }
        if (targetEnemyState == EnemyState.Trick)
        {
            // Trick is accepted from any state and schedules Idle after the Trick clip's length.
            recentEnemyState = EnemyState.Trick;

            if (bossCharacterController != null)
                bossCharacterController.Play("Trick");

            RegisterEnemyStateWaitingToShow(EnemyState.Idle, bossCharacterController.GetComponent<Animation>().GetClip("Trick").length);
        }

        if (targetEnemyState == EnemyState.Dead)
        {
            // A second Dead request returns here, before the debug label is updated, so the death
            // clip does not restart.
            if (recentEnemyState == EnemyState.Dead)
            {
                return;
            }
            

            // Border effects are hidden on death; InitEnemyCharacter turns them back on for the
            // next enemy.
            if (borderEffectRoot != null)
                borderEffectRoot.SetActive(false);

            recentEnemyState = targetEnemyState;

            if (bossCharacterController != null)
                if (chestDie)
                    bossCharacterController.Play("DieFadeOut");
                else
                    bossCharacterController.Play("Die");

            enemyStateWaitingToShow = EnemyState.None;
        }

        if (recentStateShowingLabel != null)
            recentStateShowingLabel.text = targetEnemyState.ToString();
    }

    /// <summary>
    /// Queues a state to apply later. Resetting accumulatedTime means each new registration waits
    /// its full time and replaces whatever was pending.
    /// </summary>
    void RegisterEnemyStateWaitingToShow(EnemyState inputEnemeyStateWaitingToShow, float
            inputWaitTime)
    {
        enemyStateWaitingToShow = inputEnemeyStateWaitingToShow;
        waitTime = inputWaitTime;
        accumulatedTime = 0f;
    }

    /// <summary>
    /// Returns the Die clip's length in seconds, or 0 when the model has no clip of that name.
    /// </summary>
    public float GetEnemyDieAnimationLength()
    {
        AnimationClip tempClip = bossCharacterController.GetComponent<Animation>().GetClip("Die");
        if (tempClip != null)
        {
            return bossCharacterController.GetComponent<Animation>().GetClip("Die").length;
        }
        return 0;
    }
    /// <summary>
    /// Returns the Hurt clip's length in seconds, or 0 when no such clip exists.
    /// </summary>
    public float GetEnemyHurtAnimationLength()
    {
        AnimationClip tempClip = bossCharacterController.GetComponent<Animation>().GetClip("Hurt");
        if (tempClip != null)
        {
            return bossCharacterController.GetComponent<Animation>().GetClip("Hurt").length;
        }
        return 0;
    }

    /// <summary>
    /// Returns the Attack clip's length in seconds, or 0 when no such clip exists.
    /// </summary>
    public float GetEnemyAttackAnimationLength()
    {
        AnimationClip tempClip = bossCharacterController.GetComponent<Animation>().GetClip("Attack");
        if (tempClip != null)
        {
            return bossCharacterController.GetComponent<Animation>().GetClip("Attack").length;
        }
        return 0;
    }
    public GameObject chestOrAltarNoneAnimationGO;
    /// <summary>
    /// Selects the idle clip in SetEnemyState: 0 means generic Idle, 1 GoblinIdle, 2 AltarIdle.
    /// </summary>
    int idleType = 0;

    /// <summary>
    /// Prepares the portrait for a new enemy; it sets idleType before entering Idle at the end. The
    /// goblin flag takes priority over eType 0 when idleType is chosen. Non-goblins are sized 512
    /// times zoom, so a zoom of 0.75 gives 384 by 384; goblins are fixed at 300.
    /// </summary>
    public void InitEnemyCharacter(Texture2D enemyTexture, Texture2D enemyTextureA, float zoom, string borderName, int eType,
                        string name = null, int level = 1, bool inputIsAGoblin = false)
    {
        enemyCharacher.transform.parent.gameObject.SetActive(true);
        if (inputIsAGoblin)
        {
            idleType = 1;
        }
        else if (eType == 0)
        {
            idleType = 2;
        }
        else
            idleType = 0;

        enemyCharacher.mainTexture = enemyTexture;

        enemyCharacher.material.mainTexture = enemyTexture;
        enemyCharacher.material.SetTexture("_AlphaTex", enemyTextureA);
        enemyCharacher.height = enemyCharacher.width = (int)((!inputIsAGoblin) ? 512 * zoom : 300);
        // Opaque white clears any tint or alpha left on the portrait by the previous enemy.
        enemyCharacher.color = new Color(1, 1, 1, 1);
        enemyBorder.spriteName = borderName;


        if (enemyType != null)
            enemyType.spriteName = eType.ToString();
        if (name != null && enemyName != null)
            enemyName.text = name;
        if (enemyLV != null)
            enemyLV.text = level.ToString();

        // The model's alpha, position, rotation and scale are reset to fixed values so that
        // nothing left by the previous enemy's animations carries over.
        UIWidget comUIWidget = bossCharacterController.GetComponent<UIWidget>();
        if (comUIWidget != null )
            comUIWidget.alpha = 1f;
        bossCharacterController.transform.localPosition = new Vector3(0, 69, 0);
        bossCharacterController.transform.localEulerAngles = Vector3.zero;
        bossCharacterController.transform.localScale = Vector3.one;
        bossCharacterController.gameObject.SetActive(true);

        if (borderEffectRoot != null)
        {
            borderEffectRoot.SetActive(true);
            for (int i = 0; i < borderEffectTextures.Length; i++)
            {
                borderEffectTextures[i].mainTexture = enemyTextureA;
                borderEffectTextures[i].material.mainTexture = enemyTextureA;
                borderEffectTextures[i].material.SetTexture("_AlphaTex", enemyTextureA);
                borderEffectTextures[i].height = borderEffectTextures[i].width = (int)((!inputIsAGoblin) ? 512 * zoom : 300);
                // Border names 3B through 7B each map to a tint, and 6B uses Color.clear, which
                // makes the effect invisible. Any other name falls back to cyan and logs the name.
                // For 4B, (blue + white) / 2 = (0.5, 0.5, 1, 1).
                if (borderName == "3B")
                    borderEffectTextures[i].color = Color.white;
                else if (borderName == "4B")
                    borderEffectTextures[i].color = (Color.blue + Color.white) / 2;
                else if (borderName == "5B")
                    borderEffectTextures[i].color = (Color.yellow + Color.white) / 2;
                else if (borderName == "6B")
                    borderEffectTextures[i].color = Color.clear;
                else if (borderName == "7B")
                    borderEffectTextures[i].color = (Color.blue + Color.white) / 2;
                else
                {
                    borderEffectTextures[i].color = Color.cyan;
                    UnityEngine.Debug.LogError("borderName = " + borderName);
                }

                // eType 0, the same value that selects AltarIdle, overrides any border tint with
                // clear, so those enemies show no border effect.
                if (eType == 0)
                {
                    borderEffectTextures[i].color = Color.clear;
                }
            }
        }
        SetEnemyState(EnemyState.Idle);
    }
}
