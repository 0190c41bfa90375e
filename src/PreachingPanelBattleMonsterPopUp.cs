/*
 * Popup opened for a go result that names a boss. ApplyInfo caches the block index and the result
 * and puts the boss name in the label. Fighting copies the boss id, difficulty and battle bonus
 * percent into GameData, then loads the battle scene. Bribing instead sends a fight-end request
 * for the cached block with an empty battle detail and the flag true.
 */
using UnityEngine;
using lanmetia;
public class PreachingPanelBattleMonsterPopUp : UIBasePopUpPanel
{
    private int indexCache;
    public UILabel contentLabel;
    private C_BeliefGoResult goResultCache;
    private void PopUp()
    {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }
    public void ApplyInfo(int inputIndex, C_BeliefGoResult inputGoResult)
    {
        PopUp();
        indexCache = inputIndex;
        goResultCache = inputGoResult;
        contentLabel.text = string.Format(LSCManager.GetLS(LSInfo.有一位_审视此地), BossConfigManager.GetBossConfig(inputGoResult.bossId).name);
        
    }

    public void OnCloseBtnClickd()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
    }

    public void OnFightBtnClicked()
    {
        GameData.Instance.preachingBossID = goResultCache.bossId;
        GameData.Instance.preachingBossDifficulty = goResultCache.difficulty;
        GameData.Instance.preachingBattleExtraBuffValue = GameData.Instance.playerInfo.beliefInfo.battleAddPct;
        //原来是一个寂静的神殿地图，现在使用备用地图关卡001_2
        LoadingManager.Instance.StartLoadBattleSceneForPreaching("Stage001_2");
    }

    public void OnBribeBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendBeliefFightEnd(indexCache, new C_BattleDetailInfo(), true);
    }
}
