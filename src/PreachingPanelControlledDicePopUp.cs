using UnityEngine;

/// <summary>
/// Picker for the remote-controlled die: the player chooses the number of steps, one to six.
/// </summary>
public class PreachingPanelControlledDicePopUp : UIBasePopUpPanel
{
    public UILabel controlledDiceNumLabel;

    private void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void ApplyInfo()
    {
        PopUp();
        controlledDiceNumLabel.text = "x" + GameData.Instance.playerInfo.GetItemNum(50017);
    }

    public void OnDice1BtnClicked() { Go(1); }
    public void OnDice2BtnClicked() { Go(2); }
    public void OnDice3BtnClicked() { Go(3); }
    public void OnDice4BtnClicked() { Go(4); }
    public void OnDice5BtnClicked() { Go(5); }
    public void OnDice6BtnClicked() { Go(6); }

    /// <summary>
    /// Dice type 2 is the controlled die; the move reply closes this pop-up.
    /// </summary>
    void Go(int value)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_BeliefGo(2, value);
    }

    /// <summary>
    /// Safe to call when the pop-up is not open, as every move reply does.
    /// </summary>
    public void OnCloseBtnClicked()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
    }
}
