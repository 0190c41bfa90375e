/*
 * Countdown shown beside one skill-battle enemy. InitStopWatch resets it and sets the target time,
 * HP, slot index and callback. Update advances time only while the watch is playing, is not paused
 * by Pause and the battle is not paused, filling progressMask from 0 to 1. When the target is
 * reached, it calls the callback once with the slot index and stops. The watch also records click
 * times and a critical-click count, all measured in its own pause-aware time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SkillBattleStopWatch : MonoBehaviour
{
    public UISprite progressMask;
    public UILabel HPLabel;
    private int _hp;
    public int Hp
    {
        get { return _hp; }
        set
        {
            _hp = value;
            this.HPLabel.text = _hp.ToString();
        }
    }

    private float _sliderValue;
    public float SliderValue
    {
        // Clamps to the range 0 to 1 before filling the mask, so 1.2 becomes 1 on the frame the
        // target is passed.
        set
        {
            _sliderValue = value;
            _sliderValue = Mathf.Max(_sliderValue, 0);
            _sliderValue = Mathf.Min(_sliderValue, 1);
            ApplySliderValue(_sliderValue);
        }
    }

    private float accumulatedTime;
    public float AccumulatedTime
    {
        get { return accumulatedTime; }
    }
    private float targetTimeCache;
    bool isPlaying;
    bool isPause;//for game pause
    private Action<int> actionWhenCountToEnd;
    private int actionIndex;

    List<float> clickTimeList = new List<float>(); //点击时间记录

    private int criticalTimes;//玩家点击了几次暴击了

    void Update()
    {
        if (isPlaying && !isPause && !BattleManager.Instance.IsPause())
        {
            accumulatedTime += Time.deltaTime;
            SliderValue = accumulatedTime / targetTimeCache;

            // With a target of 0, the first running frame fills the bar and fires the callback at
            // once.
            if (accumulatedTime >= targetTimeCache)
            {
                if (actionWhenCountToEnd != null)
                {
                    actionWhenCountToEnd(actionIndex);
                    // Cleared after the call so the callback fires only once per InitStopWatch.
                    actionWhenCountToEnd = null;
                }
                isPlaying = false;
            }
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
    public void InitStopWatch(float targetTime, int hp, int index, Action<int> inputOnFinishedAction)
    {
        // Resets the time, the critical count and the click list, and activates the object so
        // counting starts on the next Update.
        accumulatedTime = 0f;
        isPlaying = true;
        isPause = false;
        targetTimeCache = targetTime;
        Hp = hp;
        actionIndex = index;
        actionWhenCountToEnd = inputOnFinishedAction;
        criticalTimes = 0;
        clickTimeList.Clear();
        this.gameObject.SetActive(true);
    }

    public void RegisterAClick()
    {
        // Stores the current elapsed time, so clicks made while paused all share the paused time.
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

    /// <summary>
    /// 获得当前时间前推1秒时间以内的点击次数
    /// </summary>
    public int GetClickTimesInPastOneSecond()
    {
        // Counts clicks less than one second older than the current time: at 3.5 with clicks at
        // 2.4, 2.6 and 3.4 it returns 2.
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

    void ApplySliderValue(float inputSliderValue)
    {
        progressMask.fillAmount = inputSliderValue;
    }

    private void OnCountToZeroTest(int a)
    {
        Debug.LogError("OnCountToZeroTest");
    }
}
