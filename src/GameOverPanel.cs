using System;
using UnityEngine;

/// <summary>
/// Shown in battle when the player falls. Each caller chooses which buttons appear and what they
/// do: revive, go home, go back to the normal stage, or a plain confirm. While revive is offered
/// a countdown runs, and when it ends the player is sent home.
/// </summary>
public class GameOverPanel : MonoBehaviour
{
    public GameObject reviveBtn;
    public GameObject homeBtn;
    public GameObject backToNormalStageBtn;
    public GameObject confirmBtn;
    public UILabel countDownLabel;

    /// <summary>
    /// Seconds the player has to choose revive before being sent home.
    /// </summary>
    public float countDownSeconds = 10f;

    Action onReviveAction;
    Action onHomeAction;
    Action onBackToNormalStageAction;
    Action onConfirmAction;

    bool isCountingDown;
    float restTime;

    public void Show(bool showReviveBtn, bool showHomeBtn, bool showBackToNormalStageBtn, bool showConfirmBtn,
        Action inputOnRevive, Action inputOnHome, Action inputOnBackToNormalStage, Action inputOnConfirm)
    {
        gameObject.SetActive(true);
        reviveBtn.SetActive(showReviveBtn);
        homeBtn.SetActive(showHomeBtn);
        backToNormalStageBtn.SetActive(showBackToNormalStageBtn);
        confirmBtn.SetActive(showConfirmBtn);

        onReviveAction = inputOnRevive;
        onHomeAction = inputOnHome;
        onBackToNormalStageAction = inputOnBackToNormalStage;
        onConfirmAction = inputOnConfirm;

        isCountingDown = showReviveBtn;
        restTime = countDownSeconds;
        countDownLabel.gameObject.SetActive(isCountingDown);
        UpdateCountDownLabel();
    }

    public void StopCountDown()
    {
        isCountingDown = false;
        countDownLabel.gameObject.SetActive(false);
    }

    void Update()
    {
        if (!isCountingDown)
        {
            return;
        }
        restTime -= Time.deltaTime;
        if (restTime <= 0f)
        {
            restTime = 0f;
            isCountingDown = false;
            UpdateCountDownLabel();
            OnHomeBtnClicked();
            return;
        }
        UpdateCountDownLabel();
    }

    void UpdateCountDownLabel()
    {
        countDownLabel.text = Mathf.CeilToInt(restTime).ToString();
    }

    /// <summary>
    /// Revive is asked of the server; its reply calls OnReviveBtnClickedImple.
    /// </summary>
    public void OnReviveBtnClicked()
    {
        StopCountDown();
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendPlayerAlive();
    }

    public void OnReviveBtnClickedImple()
    {
        Hide();
        if (onReviveAction != null)
        {
            onReviveAction();
        }
    }

    public void OnHomeBtnClicked()
    {
        Hide();
        if (onHomeAction != null)
        {
            onHomeAction();
        }
    }

    public void OnBackToNormalStageBtnClicked()
    {
        Hide();
        if (onBackToNormalStageAction != null)
        {
            onBackToNormalStageAction();
        }
    }

    public void OnConfirmBtnClicked()
    {
        Hide();
        if (onConfirmAction != null)
        {
            onConfirmAction();
        }
    }

    void Hide()
    {
        StopCountDown();
        gameObject.SetActive(false);
    }
}
