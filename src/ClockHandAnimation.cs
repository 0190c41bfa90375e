/*
 * Turns a transform about Z in discrete clockwise ticks: one round of roundTime seconds is split
 * into step jumps of -360/step degrees. For example, roundTime 60 with step 60 rotates -6° every
 * second. StartAnimation sets the timing and can jump ahead by an elapsed time in milliseconds;
 * Pause and Resume only toggle ticking.
 */
using UnityEngine;

//这个组件需要将rotation重置到0，0，0
public class ClockHandAnimation : MonoBehaviour
{
    private bool inAnimation = false;

    private float accumulatedTime = 0.0f;
    private float accumulatedRotationZ = 0.0f;

    //每个StepTime内旋转的角度
    private float stepRotationDelta = 0f;
    private float stepTimeCache = 0f;

    public void Update()
    {
        if (this.inAnimation)
        {
            accumulatedTime += Time.deltaTime;

            // Only one tick is applied per frame. Leftover time is kept, so a long frame catches
            // up over the following frames.
            if (accumulatedTime >= this.stepTimeCache)
            {
                accumulatedTime -= this.stepTimeCache;
                // The angle keeps decreasing past -360. Quaternion.Euler accepts any angle.
                this.accumulatedRotationZ += this.stepRotationDelta;

                this.transform.localRotation = Quaternion.Euler(0f, 0f, this.accumulatedRotationZ);
            }
        }

        if (this.toTest)
        {
            this.toTest = false;

            StartAnimation(this.inputRoundTime, this.inputStep);
        }
    }

    /// <summary>
    /// Zeroes the hand and the timers but leaves inAnimation unchanged.
    /// </summary>
    public void ResetAnimation()
    {
        this.transform.localRotation = Quaternion.Euler(Vector3.zero);
        this.accumulatedTime = 0;
        this.accumulatedRotationZ = 0f;
    }

    /// <summary>
    /// Jumps to an elapsed time. For example, a 1 s step with 2.5 s elapsed gives 2 ticks, a 0.5 s
    /// remainder and, with step 60, an angle of -12°. stepTimeCache must already be set.
    /// </summary>
    public void ResetAnimation(float inputAccumulatedTime)
    {
        int integralNum = (int)(inputAccumulatedTime / this.stepTimeCache);
        float remainder = inputAccumulatedTime - (this.stepTimeCache * integralNum);

        this.accumulatedTime = remainder;
        this.accumulatedRotationZ = this.stepRotationDelta * integralNum;

        this.transform.localRotation = Quaternion.Euler(0f, 0f, this.accumulatedRotationZ);
    }

    public void StartAnimation(float roundTime, int step)
    {
        StartAnimation(roundTime, step, 0);
    }

    /// <summary>
    /// accumulatedTime is in milliseconds and is converted to seconds before the jump.
    /// </summary>
    public void StartAnimation(float roundTime, int step, long accumulatedTime)
    {
        this.stepTimeCache = roundTime / step;
        this.stepRotationDelta = -360f / step;

        ResetAnimation(((float)accumulatedTime) / 1000);

        this.inAnimation = true;
    }

    /// <summary>
    /// Sets the timing only, without resetting the hand or starting it.
    /// </summary>
    public void DefineProperty(float roundTime, int step)
    {
        this.stepTimeCache = roundTime / step;
        this.stepRotationDelta = -360f / step;
    }

    public void Pause()
    {
        this.inAnimation = false;
    }

    public void Resume()
    {
        this.inAnimation = true;
    }

    /// <summary>
    /// Inspector test trigger: Update consumes it once and starts the animation with inputRoundTime
    /// and inputStep.
    /// </summary>
    public bool toTest;
    public float inputRoundTime;
    public int inputStep;
}
