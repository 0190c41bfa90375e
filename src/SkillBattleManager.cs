/*
 * Spawns and tracks the enemies of a timed skill battle. Init copies the boss schedule, sorts it
 * by appearTime in milliseconds and hides all six slots. Update then spawns every entry whose time
 * has passed, each into a random free slot with a SkillBattleStopWatch that counts down to its
 * attack. Player clicks lower the enemy's HP through PlayerClick. When an enemy attacks or dies,
 * its info is cleared at once, but its GameObject stays active until the animation ends, and a
 * slot counts as free only once that object is inactive.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class SkillBattleManager : MonoBehaviour
{
    /// <summary>
    /// Number of enemy slots; skillEnemyWatchs and enemyGOs must hold at least this many entries.
    /// </summary>
    private const int maxEnemyNum = 6;

    private static SkillBattleManager instance;

    public double enemyParryRate;

    /// <summary>
    /// Battle time in seconds, compared against appearTime divided into milliseconds by multiplying
    /// this by 1000.
    /// </summary>
    public float accumulatedTime;
    /// <summary>
    /// Index of the next schedule entry; every entry before it has already been handled.
    /// </summary>
    private int nowBossIndex;

    public List<SkillBossInfo> skillBossList;
    public BaseBattleInfo[] skillEnemyInfos;

    public SkillBattleStopWatch[] skillEnemyWatchs;
    public Transform[] spawnEnemyPoint;
    public EnemyController[] enemyGOs;
    private Animation anim;
    float enemyHeight = 4.6f;


    public static SkillBattleManager Instance { get { return instance; } }

    /// <param name="playerCriticalRate">注意这个应该是0~100的数</param>
    public void Init(List<SkillBossInfo> info, double playerCriticalRate)
    {
        accumulatedTime = 0;
        nowBossIndex = 0;
        skillBossList = new List<SkillBossInfo>();
        skillBossList.AddRange(info);
        // Sorted in ascending order so Update can stop at the first entry that is not yet due;
        // entries with equal times may come out in either order.
        skillBossList.Sort(cmp);
        skillEnemyInfos = new EnemyBattleInfo[maxEnemyNum];

        for (int i = 0; i < maxEnemyNum; i++)
        {
            skillEnemyWatchs[i].gameObject.SetActive(false);
            enemyGOs[i].gameObject.SetActive(false);
        }

        // Enemy parry rate is half the player's critical rate, so 30 gives 15.
        enemyParryRate = playerCriticalRate / 2;
        foreach (var item in spawnEnemyPoint)
        {
            // Centers each spawn point's collider and sizes it to the widget, so the clickable
            // area matches the widget.
            item.GetComponent<BoxCollider>().center = Vector3.zero;
            item.GetComponent<BoxCollider>().size = item.GetComponent<UIWidget>().localSize;
        }
    }

    private static int cmp(SkillBossInfo a, SkillBossInfo b)
    {
        return a.appearTime.CompareTo(b.appearTime);
    }

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        // Nothing advances while the battle is paused, so appearTime is measured in unpaused time.
        if (BattleManager.Instance.IsPause())
        {
            return;
        }

        accumulatedTime += Time.deltaTime;
        // Loops so that every entry due in the same frame spawns; appearTimes 1500 and 1600 both
        // spawn once accumulatedTime reaches 1.6. It also stops on a null list or a null entry.
        while (true)
        {
            if (skillBossList == null || nowBossIndex >= skillBossList.Count || skillBossList[nowBossIndex] == null)
            {
                break;
            }

            if (skillBossList[nowBossIndex].appearTime > accumulatedTime * 1000f)
            {
                break;
            }
            // The index advances even when SpawnOneEnemy finds no free slot, so that entry is
            // dropped rather than retried.
            SpawnOneEnemy(skillBossList[nowBossIndex].bossId);
            nowBossIndex++;
        }
    }

    /// <summary>
    /// Stopwatch callback for when an enemy's countdown ends. It plays the attack and takes
    /// damageAttack off the battle stopwatch, then clears the slot's info and watch while keeping
    /// the object until the attack animation ends.
    /// </summary>
    void EnemyAttack(int enemyIndex)
    {
        enemyGOs[enemyIndex].SetEnemyState( EnemyState.Attack);
        BattleManager.Instance.skillBattleStopWatch.ReduceTime(skillEnemyInfos[enemyIndex].damageAttack);

        skillEnemyInfos[enemyIndex] = null;
        skillEnemyWatchs[enemyIndex].gameObject.SetActive(false);
        StartCoroutine(DelayedClearOneEnemyInfo(enemyIndex, enemyGOs[enemyIndex].GetEnemyAttackAnimationLength()));

    }

    void SpawnOneEnemy(List<int> bossId)
    {
        // Collects the indices of inactive enemy objects into index[0..j-1] so one of them can be
        // picked at random.
        Int32 j = 0;
        int[] index = new Int32[maxEnemyNum];
        for (int i = 0; i < maxEnemyNum; i++)
        {
            if (!enemyGOs[i].gameObject.activeSelf)
            {
                index[j] = i;
                j++;
            }
        }


        if (j == 0)
        {
            return;
        }
        // The integer overload of Random.Range excludes its upper bound, so j becomes a valid
        // position in the free list.
        j = UnityEngine.Random.Range(0, j);

        // Picks one ID at random from the entry's boss ID list, which must not be empty.
        Int32 random = bossId[UnityEngine.Random.Range(0, bossId.Count)];
        MonsterConfigManager.SkillsChallengeMConfig smconfig;
        smconfig = MonsterConfigManager.GetSkillConfig(random);

        int finalIndex = index[j];
        skillEnemyInfos[finalIndex] = new EnemyBattleInfo(smconfig, enemyParryRate);
        // The countdown is beforeAttackTime converted from milliseconds to seconds. HPMultiplier
        // is truncated to an int as the displayed HP, and the slot index is passed back to
        // EnemyAttack.
        skillEnemyWatchs[finalIndex].InitStopWatch(smconfig.beforeAttackTime / 1000f, (int)smconfig.HPMultiplier, finalIndex, EnemyAttack);

        PrepareEnemyPrefab(finalIndex, smconfig);
    }

    void PrepareEnemyPrefab(int finalIndex, MonsterConfigManager.SkillsChallengeMConfig scMConfig)
    {
        enemyGOs[finalIndex].gameObject.SetActive(true);

        string characterName = scMConfig.relatedPrefabName;
        Texture2D monsterDrawingTexture;
        Texture2D monsterDrawingAlphaTexture = null;

        // Loads the character texture and its alpha texture by the config's prefab name.
        monsterDrawingTexture = HelperTools.GetBattleCharacter(characterName, out monsterDrawingAlphaTexture);


        enemyGOs[finalIndex].InitEnemyCharacter(monsterDrawingTexture, monsterDrawingAlphaTexture, 
            1f, "7B", 11, scMConfig.name, scMConfig.ID, false);
    }

    /// <summary>
    /// Expects a live enemy in the slot. A normal click removes 1 HP and a critical click removes
    /// 2, clamped at 0; an enemy at 1 HP hit by a critical drops to 0 and dies.
    /// </summary>
    public void PlayerClick(int enemyIndex, bool isCritical)
    {
        enemyGOs[enemyIndex].SetEnemyState( EnemyState.Hit);
        skillEnemyInfos[enemyIndex].recentHP -= (!isCritical ? 1 : 2);
        if (skillEnemyInfos[enemyIndex].recentHP < 0)
        {
            skillEnemyInfos[enemyIndex].recentHP = 0;
        }

        // Keeps the watch's HP label in step with the enemy's HP.
        skillEnemyWatchs[enemyIndex].Hp = (int)skillEnemyInfos[enemyIndex].recentHP;
        if (skillEnemyInfos[enemyIndex].recentHP <= 0)//被玩家打死了，这时候要去掉这个enemy
        {
            EnemyDie(enemyIndex);
        }
    }

    /// <summary>
    /// Clears the slot the same way EnemyAttack does, but waits for the length of the death
    /// animation.
    /// </summary>
    void EnemyDie(int index)
    {
        enemyGOs[index].SetEnemyState( EnemyState.Dead);
        skillEnemyInfos[index] = null;
        skillEnemyWatchs[index].gameObject.SetActive(false);
        float delayedTime = enemyGOs[index].GetEnemyDieAnimationLength();
        StartCoroutine(DelayedClearOneEnemyInfo(index, delayedTime));
    }
    /// <summary>
    /// Deactivating the object is what frees the slot for SpawnOneEnemy.
    /// </summary>
    IEnumerator DelayedClearOneEnemyInfo(int index, float delayedTime)
    {
        yield return new WaitForSeconds(delayedTime);
        enemyGOs[index].gameObject.SetActive(false);
    }
}
