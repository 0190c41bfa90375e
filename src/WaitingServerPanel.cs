/*
 * A central waiting overlay shown while a server reply is pending. Show activates a light input
 * breaker. After 1.5 seconds of Update, the solid panel replaces the breaker. After 4.5 seconds, a
 * wait icon appears that turns 45 degrees every 0.08 seconds. Hide switches everything off.
 */
using UnityEngine;

// 这是游戏中央等待服务器的界面
public class WaitingServerPanel : MonoBehaviour {
    public GameObject solidWaitingServerPanel;
    public GameObject simpleInputBreaker; // 用于打断输入，不过如果solidWaitingServerPanel已经展示的话就应该不需要再花simpleInput了因为那个会break输入。
    
    bool inAnimation = false;
    float accumulatedTime = 0.0f;
    float timeThresholdToShowSolidWaitingServerPanel = 1.5f;
    float timeThresholdToShowWaitingMark = 4.5f;

    public GameObject WaitIcon;

    Vector3 mIconAngle;

    private float mTimer = 0.0f;

	// Update is called once per frame
	void Update ()
    {
        if (inAnimation)
        {
            accumulatedTime += Time.deltaTime;
            if(accumulatedTime >= timeThresholdToShowSolidWaitingServerPanel)
            {
                // From 1.5 seconds until 4.5 seconds this runs every frame, which is harmless
                // because the calls repeat the same state.
                solidWaitingServerPanel.SetActive(true);
                simpleInputBreaker.SetActive(false);
            }

            if (accumulatedTime >= timeThresholdToShowWaitingMark)
            {
                // Clearing inAnimation stops the threshold checks. From here on, only the spin
                // below keeps running.
                inAnimation = false;
                WaitIcon.SetActive(true);
                mIconAngle = Vector3.zero;
                if (WaitIcon != null)
                    WaitIcon.transform.localEulerAngles = mIconAngle;
                mTimer = 0.0f;
            }
        }

        // The spin timer runs on every Update, even before the icon is shown. The icon is set back
        // to angle zero when it appears.
        mTimer += Time.deltaTime;

        if (mTimer > 0.08f)
        {
            mTimer = 0.0f;
            mIconAngle.z -= 45f;
            if (WaitIcon != null)
                WaitIcon.transform.localEulerAngles = mIconAngle;
        }
	}

    public void Show()
    {
        gameObject.SetActive(true);
        inAnimation = true;
        accumulatedTime = 0f;
        solidWaitingServerPanel.SetActive(false);
        simpleInputBreaker.SetActive(true);
        WaitIcon.SetActive(false);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        inAnimation = false;
        solidWaitingServerPanel.SetActive(false);
        simpleInputBreaker.SetActive(false);
        WaitIcon.SetActive(false);
    }

}
