using System;
using UnityEngine;

/// <summary>
/// One digit wheel of the mystery cube. A spin waits its turn (one extra round per delay index),
/// turns through the digits and settles on the target, then calls the registered action once.
/// </summary>
public class MysteryCubeSingleDigitKai : MonoBehaviour
{
    public UILabel digitLabel;

    /// <summary>
    /// Seconds one full turn of ten digits takes at speed 1.
    /// </summary>
    const float SecondsPerTurnAtSpeedOne = 1f;

    int recentNum;
    int targetNum;
    bool isSpinning;
    float spinPosition;
    float digitsToTurn;
    float digitsPerSecond;
    Action onFinished;

    public void SetNum(int inputNum)
    {
        isSpinning = false;
        recentNum = inputNum % 10;
        digitLabel.text = recentNum.ToString();
    }

    /// <summary>
    /// Settles on the digit at once, with no spin and no finished call.
    /// </summary>
    public void StartSpinToNum(int inputNum)
    {
        SetNum(inputNum);
    }

    /// <summary>
    /// Turns (delayIndex + 1) full rounds plus the way from the shown digit to the target; speed is
    /// in rounds per second.
    /// </summary>
    public void StartSpinToNum(int inputNum, int delayIndex, float speed)
    {
        targetNum = inputNum % 10;
        int stepsToTarget = (targetNum - recentNum + 10) % 10;
        digitsToTurn = (delayIndex + 1) * 10 + stepsToTarget;
        digitsPerSecond = speed * 10f / SecondsPerTurnAtSpeedOne;
        spinPosition = 0f;
        isSpinning = true;
    }

    public void RegisterOnFinished(Action inputAction)
    {
        onFinished = inputAction;
    }

    void Update()
    {
        if (!isSpinning)
        {
            return;
        }
        spinPosition += digitsPerSecond * Time.deltaTime;
        if (spinPosition >= digitsToTurn)
        {
            isSpinning = false;
            recentNum = targetNum;
            digitLabel.text = recentNum.ToString();
            if (onFinished != null)
            {
                Action action = onFinished;
                onFinished = null;
                action();
            }
            return;
        }
        int shown = (recentNum + (int)spinPosition) % 10;
        digitLabel.text = shown.ToString();
    }
}
