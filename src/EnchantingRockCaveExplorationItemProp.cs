using UnityEngine;

/// <summary>
/// One exploration tool: its name, level and upgrade button. Level 0 means the tool is still
/// closed, and the button opens it.
/// </summary>
public class EnchantingRockCaveExplorationItemProp : MonoBehaviour
{
    /// <summary>
    /// 1-based tool type, the index the server uses (type 1 is toolList[0]).
    /// </summary>
    public int toolType;

    public UISprite toolIcon;
    public UILabel toolNameLabel;
    public UILabel toolLevelLabel;
    public GameObject lockedMark;
    public GameObject levelUpEffect;

    C_Tool toolCache;

    /// <summary>
    /// On a refresh (not the first fill), a level higher than the one shown plays the level-up
    /// effect.
    /// </summary>
    public void ApplyInfo(C_Tool inputTool, bool isInit)
    {
        bool leveledUp = !isInit && toolCache != null && inputTool.level > toolCache.level;
        toolCache = inputTool;
        toolNameLabel.text = HelperTools.GetMysteryCaveToolItemName(toolType);
        toolLevelLabel.text = "Lv." + inputTool.level.ToString();
        toolIcon.spriteName = "MysteryCaveTool" + toolType.ToString();
        lockedMark.SetActive(inputTool.level <= 0);
        levelUpEffect.SetActive(leveledUp);
    }

    public void OnUpgradeBtnClicked()
    {
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示),
            string.Format(LSCManager.GetLS(LSInfo.确定要花费100钻石开启_升级工具吗), HelperTools.GetMysteryCaveToolItemName(toolType)),
            SendUpgrade, null);
    }

    void SendUpgrade()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendUpToolLevel(toolType);
    }
}
