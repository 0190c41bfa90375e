using UnityEngine;

/// <summary>
/// The battle background. Moving on to the next enemy fades it out and back in, the stand-in of
/// the walk to the next spot; the step's callback runs once the background is back.
/// </summary>
public class BattleFadeBgController : MonoBehaviour
{
    public UITexture bgTexture;
    public float fadeTimeInSecond = 0.5f;

    private float accumulatedTime;
    private bool inStep;
    private System.Action actionWhenStepFinished;

    public void Init(string sceneName)
    {
        inStep = false;
        actionWhenStepFinished = null;
        if (bgTexture != null)
        {
            bgTexture.mainTexture = HelperTools.GetBattleSceneBg(sceneName);
            bgTexture.alpha = 1f;
        }
    }

    public void NextStep(System.Action inputActionWhenStepFinished)
    {
        actionWhenStepFinished = inputActionWhenStepFinished;
        accumulatedTime = 0f;
        inStep = true;
    }

    void Update()
    {
        if (inStep == false)
        {
            return;
        }
        accumulatedTime += Time.deltaTime;
        // Out during the first half, back in during the second.
        float fraction = Mathf.Clamp01(accumulatedTime / (2f * fadeTimeInSecond));
        if (bgTexture != null)
        {
            bgTexture.alpha = Mathf.Abs(1f - 2f * fraction);
        }
        if (fraction >= 1f)
        {
            inStep = false;
            System.Action action = actionWhenStepFinished;
            actionWhenStepFinished = null;
            if (action != null)
            {
                action();
            }
        }
    }
}
