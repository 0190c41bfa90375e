using UnityEngine;

/// <summary>
/// One follower row in the battle quick-upgrade tab: level, the exp books for the next level and
/// the strengthen buttons. The first strengthen click reveals the button that levels up as far as
/// the books and the player level allow.
/// </summary>
public class FastImprovementRetinueProp : MonoBehaviour
{
    public UISprite portraitSprite;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel costExpBookLabel;
    public GameObject strengthenBtn;
    public GameObject fastUpgradeBtn;

    C_Retinue retinueCache;
    FastImprovementHUD theHUD;
    int fastLevelUpTimesCache;

    public void ApplyInfo(C_Retinue inputRetinue, FastImprovementHUD inputHUD)
    {
        retinueCache = inputRetinue;
        theHUD = inputHUD;
        fastUpgradeBtn.SetActive(false);
        ApplyRetinue();
    }

    /// <summary>
    /// A change with id -1 belongs to no follower and only redraws, as after new loot.
    /// </summary>
    public void Refresh(C_RetinueChange change)
    {
        if (change.id == retinueCache.ItemID)
        {
            retinueCache.ApplyRetinueChange(change);
        }
        ApplyRetinue();
    }

    public void Refresh(C_RetinueExpChange change)
    {
        for (int i = 0; i < change.retinueExpInfoList.Count; i++)
        {
            if (change.retinueExpInfoList[i].retinueID == retinueCache.ItemID)
            {
                retinueCache.LV = change.retinueExpInfoList[i].level;
            }
        }
        ApplyRetinue();
    }

    void ApplyRetinue()
    {
        RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(retinueCache.ItemID);
        portraitSprite.spriteName = config.portrait;
        nameLabel.text = config.name;
        levelLabel.text = "Lv." + retinueCache.LV.ToString();
        costExpBookLabel.text = RetinueConfigManger.GetRetinueLevelUpNeedExpBookNum(retinueCache.LV).ToString();

        double books = GameData.Instance.playerInfo.GetItemNum(HelperTools.EXPBookID);
        long totalCost = 0;
        fastLevelUpTimesCache = 0;
        for (int lv = retinueCache.LV; lv < GameData.Instance.playerInfo.Lv; lv++)
        {
            totalCost += RetinueConfigManger.GetRetinueLevelUpNeedExpBookNum(lv);
            if (totalCost > books)
            {
                break;
            }
            fastLevelUpTimesCache++;
        }
    }

    public void OnStrengthenBtnClicked()
    {
        if (!CanStrengthen())
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RetinueLevelUp(retinueCache.ItemID, retinueCache.LV, 1);
        theHUD.RegisterRetinueFastImprovementClick(retinueCache.ItemID, this);
    }

    /// <summary>
    /// The "fast" button on the left of the row: as many levels as can be paid for.
    /// </summary>
    public void OnLeftFastStrengthenBtnClicked()
    {
        if (!CanStrengthen())
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RetinueLevelUp(retinueCache.ItemID, retinueCache.LV, fastLevelUpTimesCache);
    }

    bool CanStrengthen()
    {
        if (retinueCache.LV >= GameData.Instance.playerInfo.Lv)
        {
            AttributeChangeManager.PopUpStringLabel("[FF0000]" + LSCManager.GetLS(LSInfo.提升玩家等级以提高上限) + "[-]", levelLabel.gameObject);
            return false;
        }
        if (fastLevelUpTimesCache <= 0)
        {
            AttributeChangeManager.PopUpStringLabel("[FF0000]" + LSCManager.GetLS(LSInfo.随从经验书不足) + "[-]", costExpBookLabel.gameObject);
            return false;
        }
        return true;
    }

    public void ShowFastUpgradeBtn()
    {
        fastUpgradeBtn.SetActive(true);
    }
}
