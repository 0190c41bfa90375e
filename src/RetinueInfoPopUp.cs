/*
 * Fills the detail popup for one retinue. It shows the rank-aware name, aptitude type, portrait
 * and battle power with all bonuses. It also shows the aptitude multipliers with any activated
 * godhood additions, the main attributes, the exclusive equipment and soul partner, the set
 * bonuses, the skills and the owned fragment count. It then re-lays the scroll table and registers
 * with the popup manager. Closing takes one of two paths: Close animates and deregisters in
 * OnCloseAnimationFinished, while CloseThisPropUp runs the stored callback, hides the popup at
 * once and deregisters.
 */
using Framework;
using UnityEngine;

public class RetinueInfoPopUp : UIBasePopUpPanel
{
    public UILabel retinueNameLabel;
    public UILabel apptitudeTypeNameLabel;
    public UISprite retinueIcon;

    public UILabel retinueBattlePowerLabel;

    public UILabel aptitudeLabel;
    public UILabel mainAttributesLabel;
    public UILabel setLabel;

    public RetinueSkillDetail theRetinueSkillDetail;
    public Transform theRetinueSkillRootObj;

    public Transform theExtraInfoRootObj;
    public UILabel extraInfoLabel;
    public UILabel recentCrackNumInfoLabel;
    public UILabel recentCrackNumLabel;

    public UIScrollView theScrollView;

    private C_Retinue targetRetinueCache;
    private int formationID;
    private System.Action action;

    #region Logicswiththeway
    /// <summary>
    /// The formation ID and callback are stored before rendering. The single-argument overload
    /// leaves them unchanged, so a previously stored callback still runs on CloseThisPropUp.
    /// </summary>
    public void ApplyInfo(C_Retinue targetRetinue, int formationid, System.Action act)
    {
        this.formationID = formationid;
        this.action = act;
        this.ApplyInfo(targetRetinue);
    }

    public void ApplyInfo(C_Retinue targetRetinue)
    {
        this.targetRetinueCache = targetRetinue;

        this.gameObject.SetActive(true);

        PlayPopUpAnimation();

        //战力
        BonusBattleInfo retinueBattleInfo = GameData.Instance.playerInfo.CalculateSingleRetinueBattleInfoWithAllBonus(targetRetinue);

        //名称，rank，稀有度
        RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(targetRetinue.ItemID);
        // The rank config supplies the rankID used to build the displayed name from the prefix
        // plus the base name.
        RetinueConfigManger.RetinueRankConfig retinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);

        this.retinueNameLabel.text = HelperTools.AssembleRetinueName(retinueRankConfig.rankID, retinueConfig.prefix + retinueConfig.name);
        this.apptitudeTypeNameLabel.text = retinueConfig.apptitudeTypeName;

        this.retinueIcon.spriteName = retinueConfig.portrait;

        this.retinueBattlePowerLabel.text = HelperTools.TranslateDoubleToGString(retinueBattleInfo.battlePower);

        // Only activated godhoods are summed here, and the totals are added to the aptitude lines
        // below.
        C_GodHoodInfo sumOfGodhood = targetRetinue.godHoodsInfo.GetActivatedGodHoodInfoSum();

        int godhoodHP = sumOfGodhood.HP;
        int godhoodATK = sumOfGodhood.ATK;
        int godhoodrecover = sumOfGodhood.recover;

        this.mainAttributesLabel.text = retinueBattleInfo.GetChineseStringForRetinueInfo();

        // Arguments {0}–{2} are the attack, HP and recover multipliers in that order. {3}–{5} add
        // a green bonus only when the godhood value is positive; for example, godhoodATK 30
        // appends "[00FF00]+30", while 0 or less appends nothing.
        this.aptitudeLabel.text = string.Format(
            "[ffd995]" + LSCManager.GetLS(LSInfo.攻击) + ": {0}{3}[-]" +
            "\n[ffd995]" + LSCManager.GetLS(LSInfo.生命) + ": {1}{4}[-]" +
            "\n[ffd995]" + LSCManager.GetLS(LSInfo.恢复) + ": {2}{5}[-]"+"\n\n"
            , retinueConfig.dpsMultiplier, retinueConfig.hpMultiplier, retinueConfig.hpsMultiplier
            , godhoodATK <= 0 ? string.Empty : "[00FF00]+" + godhoodATK, godhoodHP <= 0 ? string.Empty : "[00FF00]+" + godhoodHP, godhoodrecover <= 0 ? string.Empty : "[00FF00]+" + godhoodrecover);
        /// 专属装备
        string tempStr = LSCManager.GetLS(LSInfo.专属装备) + "[FFD995]" + EquipmentConfigManger.GetEquipmentConfig(retinueConfig.exclusiveEquipment).name 
            + "[-]" + LSCManager.GetLS(LSInfo.括号_专属装备可累加角色属性且不需要装备在主角身上);
        // A blank line separates the exclusive equipment text from the soul partner's name and
        // explanation.
        tempStr += "\n\n"+
            /// 魂契随从
            LSCManager.GetLS(LSInfo.魂契随从)+ "[FFD995]" + RetinueConfigManger.GetRetinueConfig(retinueConfig.soulContractPartner).name 
            + "[-]" + LSCManager.GetLS(LSInfo.括号_魂契随从可提供额外属性被动技能并触发原配效果);
        this.extraInfoLabel.text = tempStr;
        
        string setInfoStringSum = string.Empty;
        // Set entries are joined with " \n", and no separator follows the last one. For example,
        // two entries give "A \nB"; an empty list leaves the label empty.
        for (int i = 0; i < targetRetinue.retinueSetInfoList.Count; i++)
        {
            if (i == targetRetinue.retinueSetInfoList.Count - 1)
            {
                setInfoStringSum += targetRetinue.retinueSetInfoList[i].ToStringWithPercentage();
            }
            else
            {
                setInfoStringSum += targetRetinue.retinueSetInfoList[i].ToStringWithPercentage() + " \n";
            }
        }
        this.setLabel.text = setInfoStringSum;

        /// 技能
        this.theRetinueSkillDetail.ApplyInfo(targetRetinue);

        /// 碎片
        this.recentCrackNumInfoLabel.text = LSCManager.GetLS(LSInfo.拥有碎片);
        // The owned count is the player's quantity of the fragment item named in the retinue's
        // config.
        this.recentCrackNumLabel.text = GameData.Instance.playerInfo.GetItemNum(retinueConfig.relatedCrackNumID).ToString();
        
        //根据在ScrollView中的UITable排列情况调整初始位置
        this.theScrollView.GetComponentInChildren<UITable>().Reposition();
        // The position is reset after Reposition so the view starts from the re-laid table's
        // initial position.
        this.theScrollView.ResetPosition();

        // Registered here and removed in OnCloseAnimationFinished or CloseThisPropUp.
        UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.RetinueInfoPopUp);
    }

    /// <summary>
    /// The callback runs before the popup is hidden, and no close animation plays. The callback is
    /// not cleared, so later calls run it again.
    /// </summary>
    public void CloseThisPropUp()
    {
        if (this.action != null)
        {
            this.action();
        }
        this.gameObject.SetActive(false);
        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.RetinueInfoPopUp);
    }

    #endregion Logicswiththeway
    #region ComponentFunctions

    public void Close()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        this.gameObject.SetActive(false);

        UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.RetinueInfoPopUp);
    }

    /// <summary>
    /// This reads the cached retinue, so ApplyInfo must have run first. The preview receives a
    /// single retinue item.
    /// </summary>
    public void OnShowRetinueBtnClicked()
    {
        C_Item retinueItem = new C_Item();
        retinueItem.ItemID = this.targetRetinueCache.ItemID;
        retinueItem.type = (int)ItemType.Retinue;
        retinueItem.Num = 1;
        UIMain.Instance.PopUpgetEntireCardBoxForPreview(retinueItem);
    }

    #endregion ComponentFunctions
}
