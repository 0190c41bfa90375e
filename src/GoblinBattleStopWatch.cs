using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// The count-down of a timed battle (goblin treasury, ladder, survivor, skill, wanted and guild
/// boss battles): shows the seconds left, calls back once when they run out, and counts the taps,
/// the critical taps and the chests dropped on the way.
/// </summary>
public class GoblinBattleStopWatch : MonoBehaviour
{
    public UILabel timeLabel;
    public UISprite progressMask;

    private float accumulatedTime;
    public float AccumulatedTime
    {
        get { return accumulatedTime; }
    }
    private float targetTimeCache;
    bool isPlaying;
    bool isPause;//for game pause
    private Action actionWhenCountToZero;

    List<float> clickTimeList = new List<float>(); //点击时间记录

    private int criticalTimes;//玩家点击了几次暴击了
    private int dropNum;

    /// <summary>
    /// Time advances only while playing and neither this watch nor the battle is paused; the end
    /// callback fires once and is then cleared.
    /// </summary>
    void Update()
    {
        if (isPlaying && !isPause && !BattleManager.Instance.IsPause())
        {
            accumulatedTime += Time.deltaTime;
            if (accumulatedTime >= targetTimeCache)
            {
                accumulatedTime = targetTimeCache;
                isPlaying = false;
                ApplyTime();
                if (actionWhenCountToZero != null)
                {
                    Action action = actionWhenCountToZero;
                    actionWhenCountToZero = null;
                    action();
                }
                return;
            }
            ApplyTime();
        }
    }

    public void Pause()
    {
        isPause = true;
    }

    public void Resume()
    {
        isPause = false;
    }

    /// <param name="targetTime">计时时间</param>
    public void InitStopWatch(float targetTime, Action inputOnCountToZero)
    {
        accumulatedTime = 0f;
        isPlaying = true;
        isPause = false;
        targetTimeCache = targetTime;
        actionWhenCountToZero = inputOnCountToZero;
        criticalTimes = 0;
        dropNum = 0;
        clickTimeList.Clear();
        ApplyTime();
    }

    /// <summary>
    /// Takes seconds off the time left (an enemy of the skill battle that reaches the player);
    /// the end comes on the next frame if none is left.
    /// </summary>
    public void ReduceTime(double seconds)
    {
        accumulatedTime = Mathf.Min(targetTimeCache, accumulatedTime + (float)seconds);
        ApplyTime();
    }

    public float GetRestTime()
    {
        return Mathf.Max(0f, targetTimeCache - accumulatedTime);
    }

    public void RegisterAClick()
    {
        clickTimeList.Add(accumulatedTime);
    }

    public int GetClickTimes()
    {
        return clickTimeList.Count;
    }

    public void RegisterACriticalClick()
    {
        criticalTimes += 1;
    }

    public int GetCriticalClickTimes()
    {
        return criticalTimes;
    }

    public void AddDropNum()
    {
        dropNum += 1;
    }

    public int GetDropNum()
    {
        return dropNum;
    }

    /// <summary>
    /// 获得当前时间前推1秒时间以内的点击次数
    /// </summary>
    public int GetClickTimesInPastOneSecond()
    {
        int result = 0;
        for (int i = 0; i < clickTimeList.Count; i++)
        {
            if (accumulatedTime - clickTimeList[i] < 1)
            {
                result += 1;
            }
        }
        return result;
    }

    void ApplyTime()
    {
        float restTime = GetRestTime();
        if (timeLabel != null)
        {
            timeLabel.text = restTime.ToString("f1");
        }
        if (progressMask != null && targetTimeCache > 0)
        {
            progressMask.fillAmount = restTime / targetTimeCache;
        }
    }
}
