/*
 * Shows the remaining time of the secret place auto-up run. restTimeLabel is filled from
 * playerInfo.secretPlaceInfo.autoUpEndTime when the panel pops up and then roughly once per second
 * from Update, and CheckIsOver is called after each refresh. OnClose also fades the UI back to the
 * main state.
 */
using UnityEngine;

public class SecretPlaceAutoUpPanel : MonoBehaviour {
    public UILabel restTimeLabel;

    private float accumulatedTime;

    private bool waitingForServerConfirm;

    void Update() {
        if (!gameObject.activeSelf) {
            return;
        }

        accumulatedTime += Time.deltaTime;
        // Frame time accumulates until it passes one second. Resetting to 0 drops the excess, so
        // refreshes land slightly more than a second apart.
        if (accumulatedTime > 1) {
            accumulatedTime = 0;
            restTimeLabel.text = HelperTools.GetTimeDistance(GameData.Instance.playerInfo.secretPlaceInfo.autoUpEndTime);
            CheckIsOver();
        }
    }

    public void PopUp(long inputEndTime) {
        PopUp();

        Debug.LogError("autoUpEndTime = " + GameData.Instance.playerInfo.secretPlaceInfo.autoUpEndTime);
        Debug.LogError("TimeManager " + GameTimeManager.instance.Local_MS);

        restTimeLabel.text = HelperTools.GetTimeDistance(GameData.Instance.playerInfo.secretPlaceInfo.autoUpEndTime);
        CheckIsOver();
    }

    private void PopUp() {
        gameObject.SetActive(true);
        // The server-wait flag is cleared on every open.
        waitingForServerConfirm = false;
    }

    public void Close() {
        gameObject.SetActive(false);
    }

    //Button Method----------------------------------------------------------------------------------------------
    public void OnClose() {
        Close();
        UIMain.Instance.FadeToUIState(UIState.MainState);
    }

    //-----------------------------------------------------------------------------------------------------------
    public void CheckIsOver() {
    }
}
