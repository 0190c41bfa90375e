/*
 * Sets up a minute and an hour hand once, then UpdateTime divides the input time by 1000 and
 * resets both hands to that value.
 */
using UnityEngine;

public class HookClockManager : MonoBehaviour {
    public ClockHandAnimation HourHand;
    public ClockHandAnimation MinuteHand;

    public void InitClockHandAnimation() {
        MinuteHand.DefineProperty(60f, 60);
        HourHand.DefineProperty(3600f, 300);
    }

    public void UpdateTime(long inputTime) {
        MinuteHand.ResetAnimation(inputTime / 1000f);
        HourHand.ResetAnimation(inputTime / 1000f);
    }
}
