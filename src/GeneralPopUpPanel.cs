/*
 * Shows a message box with one or two buttons, plays a pop-up animation and runs registered
 * callbacks when it closes. A button click plays the close animation and stores the follow-up to
 * run. OnCloseAnimationFinished runs that follow-up once and clears it. Confirm and cancel
 * callbacks run after the panel is deactivated, while the close callback runs at the moment of the
 * click, before the animation.
 */
using UnityEngine;

public class GeneralPopUpPanel : UIBasePopUpPanel 
{
    public UILabel titleLabel;
    public UILabel contentLabel;

    public GameObject oneButtonRoot;
    public GameObject twoButtonRoot;

    public UILabel confirmLabel;
    public UILabel cancelLabel;

    /// <summary>
    /// Set through RegisterClickEvent and cleared once used, so each registration fires at most
    /// once.
    /// </summary>
    private System.Action OnConfirm;
    private System.Action OnCancel;

    private System.Action OnClose;

    /// <summary>
    /// Follow-up chosen by the most recent button click; a second click before the animation ends
    /// replaces it.
    /// </summary>
    System.Action onCloseAnimationFinishedAction;

    public void PopUpSingleBtnMessageBox(string inputTitle, string inputContent)
    {
        PopUp();

        oneButtonRoot.SetActive(true);
        twoButtonRoot.SetActive(false);

        titleLabel.text = inputTitle;
        contentLabel.text = inputContent;
    }

    public void PopUpTwoBtnMessageBox(string inputTitle, string inputContent, string inputConfirmInfo ,string inputCancelInfo)
    {
        PopUp();

        oneButtonRoot.SetActive(false);
        twoButtonRoot.SetActive(true);

        titleLabel.text = inputTitle;
        contentLabel.text = inputContent;
        // An empty string falls back to the localized default label.
        if(inputConfirmInfo != string.Empty)
            confirmLabel.text = inputConfirmInfo;
        else
            confirmLabel.text = LSCManager.GetLS(LSInfo.确定);

        if(inputCancelInfo != string.Empty)
            cancelLabel.text = inputCancelInfo;
        else
            cancelLabel.text = LSCManager.GetLS(LSInfo.取消);
    }

    private void PopUp()
    {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    /// <summary>
    /// Deactivates the panel, then advances the tutorial's empty step when a tutorial manager
    /// exists.
    /// </summary>
    private void Close()
    {
        this.gameObject.SetActive(false);
        if(TutorialManager.Instance != null)
        {
            TutorialManager.Instance.OnTutorialStepForEmptyStep();
        }
    }

    public void RegisterClickEvent(System.Action inputConfirmAction ,System.Action inputCancelAction)
    {
        OnConfirm = inputConfirmAction;
        OnCancel  = inputCancelAction;
    }

    public void RegisterClickEvent(System.Action inputCloseAction)
    {
        OnClose = inputCloseAction;
    }

    public void OnCloseBtnClicked()
    {
        if(OnClose != null)
        {
            OnClose.Invoke();
            OnClose = null;
        }
        PlayCloseAnimation();
        onCloseAnimationFinishedAction = OnCloseBtnCliclkedImpl;
    }

    void OnCloseBtnCliclkedImpl()
    {
        Close();
    }

    public void OnConfirmBtnClicked()
    {
        PlayCloseAnimation();
        onCloseAnimationFinishedAction = OnConfirmBtnClickedImpl;
    }

    void OnConfirmBtnClickedImpl()
    {
        Close();
        if(OnConfirm != null)
        {
            // Cleared before invoking, so a callback that registers a new confirm action or
            // reopens the box keeps what it set.
            System.Action confirmAction = OnConfirm;
            OnConfirm = null;
            confirmAction.Invoke();
        }
    }

    public void OnCancelBtnClicked()
    {
        PlayCloseAnimation();
        onCloseAnimationFinishedAction =  OnCancelBtnClickedImpl;
    }

    void OnCancelBtnClickedImpl()
    {
        Close();
        if(OnCancel != null)
        {
            System.Action cancelAction = OnCancel;
            OnCancel = null;
            cancelAction.Invoke();
        }
    }

    /// <summary>
    /// Base handling runs first; the stored follow-up then runs and is cleared after the call.
    /// </summary>
    public override void OnCloseAnimationFinished ()
    {
        base.OnCloseAnimationFinished ();

        if(onCloseAnimationFinishedAction != null)
        {
            onCloseAnimationFinishedAction();
            onCloseAnimationFinishedAction = null;
        }

    }

}
