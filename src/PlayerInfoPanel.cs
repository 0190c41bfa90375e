using UnityEngine;

/// <summary>
/// Pop-up with the player's own account details, opened from the portrait on the main screen.
/// </summary>
public class PlayerInfoPanel : UIBasePopUpPanel
{
    /// <summary>
    /// What the button that closed the pop-up asked for, run once the close animation is over.
    /// </summary>
    private System.Action OnCloseAnimationFinishedImpl;

    public UILabel nameLabel;
    public UILabel idLabel;
    public UILabel levelLabel;
    public UILabel rebornTimesLabel;
    public UILabel vipLevelLabel;
    public UILabel battlePowerLabel;
    public UILabel expLabel;
    public UISlider expSlider;
    public UISprite portraitSprite;

    public void ApplyInfo()
    {
        C_PlayerInfo playerInfo = GameData.Instance.playerInfo;
        nameLabel.text = playerInfo.Name;
        idLabel.text = playerInfo.ID.ToString();
        levelLabel.text = playerInfo.Lv.ToString();
        rebornTimesLabel.text = playerInfo.rebornTimes.ToString();
        vipLevelLabel.text = playerInfo.vipLevel.ToString();
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(playerInfo.playerBattleInfo.battlePower);
        portraitSprite.spriteName = playerInfo.Icon.ToString();

        double needExp = PlayerEXPConfigManager.GetExpNeedForLevel(playerInfo.Lv);
        expLabel.text = HelperTools.TranslateDoubleToGString(playerInfo.Exp) + "/" + HelperTools.TranslateDoubleToGString(needExp);
        // A level with no next step (need 0) shows a full bar.
        expSlider.value = needExp > 0 ? (float)(playerInfo.Exp / needExp) : 1f;
    }

    public void OnCloseBtnClicked()
    {
        OnCloseAnimationFinishedImpl = OnCloseBtnClickedImpl;
        PlayCloseAnimation();
    }

    void OnCloseBtnClickedImpl()
    {
        gameObject.SetActive(false);
        UIMain.Instance.theFxHideFlagManager.Show(FxHideFlag.HideFlags.playerInfo);
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        if (OnCloseAnimationFinishedImpl != null)
        {
            System.Action action = OnCloseAnimationFinishedImpl;
            OnCloseAnimationFinishedImpl = null;
            action();
        }
    }
}
