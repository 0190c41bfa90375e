/*
 * Draws one guild boss row from the boss config and the cached guild detail. It picks the buttons
 * from the boss state, the guild level and the viewer's post, and the buttons pass the boss on to
 * the guild panel's boss root.
 */
using UnityEngine;

/// <summary>
/// One guild boss: name, level, points against the target and state (0 not open, 1 being fought,
/// 2 locked, 3 killed, 4 being killed, 5 target reached, 6 box claimed).
/// </summary>
public class GuildBossProp : UICustomProp
{
    public UISprite portraitSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel pointsLabel;
    public UILabel needGuildLevelLabel;
    public GameObject setTargetBtn;
    public GameObject challengeBtn;
    public GameObject killedMark;

    C_UnionSingleBossInfo bossCache;

    public void ApplyInfo(C_UnionSingleBossInfo inputBoss)
    {
        bossCache = inputBoss;
        BossConfigManager.BossConfig bossConfig = BossConfigManager.GetBossConfig(inputBoss.bossID);
        portraitSprite.spriteName = bossConfig.portrait;
        nameLabel.text = bossConfig.name;
        levelLabel.text = "Lv." + inputBoss.level.ToString();
        // Shows points against the target, for example "120/300".
        pointsLabel.text = inputBoss.points + "/" + inputBoss.requeiredPoints;
        needGuildLevelLabel.text = string.Format(LSCManager.GetLS(LSInfo.公会_级以开启), inputBoss.needGuildLevel);

        bool guildLevelReached = GameData.Instance.unionDetailCache.unionLevel >= inputBoss.needGuildLevel;
        int myPosition = GameData.Instance.unionDetailCache.GetTargetPlayerPosition(GameData.Instance.playerInfo.ID);
        // Setting a target needs state 0, a guild level of at least needGuildLevel, and a viewer
        // who is master (0) or vice master (1).
        setTargetBtn.SetActive(inputBoss.status == 0 && guildLevelReached && (myPosition == 0 || myPosition == 1));
        challengeBtn.SetActive(inputBoss.status == 1);
        // States 3 to 6 show the killed mark; state 2 shows no button and no mark.
        killedMark.SetActive(inputBoss.status >= 3);
    }

    public void OnSetTargetBtnClicked()
    {
        // SetTarget gets only instID, while Challenge gets the whole boss info.
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.SetTarget(bossCache.instID);
    }

    public void OnChallengeBtnClicked()
    {
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildBossRoot.Challenge(bossCache);
    }
}
