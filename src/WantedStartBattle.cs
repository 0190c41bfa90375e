using UnityEngine;

/// <summary>
/// Pop-up before fighting a wanted boss: the boss, its health, who found it, and one button per
/// kind of fight; the kind is also the number of challenge tokens it takes.
/// </summary>
public class WantedStartBattle : MonoBehaviour
{
    public UISprite bossPortraitSprite;
    public UILabel bossNameLabel;
    public UILabel bossLevelLabel;
    public UILabel hpLabel;
    public UISlider hpSlider;
    public UILabel finderNameLabel;

    C_WantedBoss bossCache;

    public void Init(C_WantedBoss inputBoss)
    {
        bossCache = inputBoss;
        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(inputBoss.bossID);
        bossPortraitSprite.spriteName = bossConfig.portrait;
        bossNameLabel.text = bossConfig.name;
        bossLevelLabel.text = "Lv." + inputBoss.level.ToString();
        hpLabel.text = HelperTools.TranslateDoubleToGString(inputBoss.curHp) + "/" + HelperTools.TranslateDoubleToGString(inputBoss.maxHp);
        hpSlider.value = inputBoss.maxHp > 0 ? (float)(inputBoss.curHp / inputBoss.maxHp) : 0f;
        finderNameLabel.text = inputBoss.finderName;
    }

    public void OnBattleType1BtnClicked()
    {
        UIMain.Instance.theWantedBossPanel.ReceiveWantedBossStartBattle(bossCache, 1);
    }

    public void OnBattleType2BtnClicked()
    {
        UIMain.Instance.theWantedBossPanel.ReceiveWantedBossStartBattle(bossCache, 2);
    }

    public void OnBattleType3BtnClicked()
    {
        UIMain.Instance.theWantedBossPanel.ReceiveWantedBossStartBattle(bossCache, 3);
    }

    public void OnCloseBtnClicked()
    {
        gameObject.SetActive(false);
    }
}
