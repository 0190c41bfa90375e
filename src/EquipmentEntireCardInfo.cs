/*
 * Fills one equipment card from its config and the player's bag, in one of two modes the caller
 * picks. ApplyInfo writes the title, name, icon, owned fragment count and stars in both modes. It
 * then shows either the fragment root with the conversion count or the whole-card root with six
 * stat lines. SetTitleToPreview only swaps the title, so it must run after ApplyInfo, which always
 * resets it.
 */
using UnityEngine;

/// <summary>
/// Full card of one equipment, shown when a whole piece is won or previewed. A piece already owned
/// turns into fragments, and the card then says how many.
/// </summary>
public class EquipmentEntireCardInfo : MonoBehaviour
{
    public UILabel titleLabel;
    public GameObject showIfItIsCrackRoot;
    public UILabel entireCardToClipLabel;
    public GameObject showIfItIsEntireCardRoot;

    public UILabel equipmentNameLabel;
    public UISprite equipmentIconSprite;
    public GameObject[] equipmentStar = new GameObject[0];
    public UIGrid starRootUIGrid;

    public UILabel hpLabel;
    public UILabel damageLabel;
    public UILabel criticalRateLabel;
    public UILabel criticalDamageLabel;
    public UILabel parryRateLabel;
    public UILabel parryDamageLabel;

    public UILabel recentOwnCrackNumInfoLabel;
    public UILabel recentOwnCrackNumLabel;

    public void ApplyInfo(C_Item result)
    {
        // The one-argument form always shows the whole card with its stats.
        ApplyInfo(result, false);
    }

    public void ApplyInfo(C_Item result, bool isFragMent)
    {
        titleLabel.text = LSCManager.GetLS(LSInfo.获得新装备);

        EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(result.ItemID);
        equipmentNameLabel.text = config.name;
        equipmentIconSprite.spriteName = config.ID.ToString();
        recentOwnCrackNumInfoLabel.text = LSCManager.GetLS(LSInfo.拥有碎片);
        // Counts the item named by crackID in the player's bag; it is filled in both modes, so a
        // fragment card also shows how many fragments the player holds.
        recentOwnCrackNumLabel.text = GameData.Instance.playerInfo.GetItemNum(config.crackID).ToString();
        SetStarNum(config.startRaise);

        showIfItIsCrackRoot.SetActive(isFragMent);
        showIfItIsEntireCardRoot.SetActive(!isFragMent);
        if (isFragMent)
        {
            // The format's placeholder takes needCrackNum, the number of fragments the piece turns
            // into.
            entireCardToClipLabel.text = string.Format(LSCManager.GetLS(LSInfo.你已拥有该装备_该装备自动转化成_个碎片), config.needCrackNum);
        }
        else
        {
            // Only hp and damage go through TranslateDoubleToGString; the four rate values print
            // with plain ToString.
            hpLabel.text = LSCManager.GetLS(LSInfo.生命) + ":" + HelperTools.TranslateDoubleToGString(config.HP);
            damageLabel.text = LSCManager.GetLS(LSInfo.攻击) + ":" + HelperTools.TranslateDoubleToGString(config.damage);
            criticalRateLabel.text = LSCManager.GetLS(LSInfo.暴击等级) + ":" + config.criticalRate.ToString();
            criticalDamageLabel.text = LSCManager.GetLS(LSInfo.暴击伤害) + ":" + config.criticalDamage.ToString();
            parryRateLabel.text = LSCManager.GetLS(LSInfo.格挡等级) + ":" + config.parryRate.ToString();
            parryDamageLabel.text = LSCManager.GetLS(LSInfo.格挡减伤) + ":" + config.parryDamage.ToString();
        }
    }

    public void SetTitleToPreview()
    {
        titleLabel.text = LSCManager.GetLS(LSInfo.装备详情);
    }

    public void SetStarNum(int inputStarNum)
    {
        for (int i = 0; i < equipmentStar.Length; i++)
        {
            // A star shows when its index is below the count: with 5 stars and a count of 3,
            // indexes 0 to 2 show. Zero or less hides all of them, and a count above the array
            // length shows all of them.
            equipmentStar[i].SetActive(i < inputStarNum);
        }
        // Asks the grid to lay out the visible stars again, since hiding some leaves gaps.
        starRootUIGrid.repositionNow = true;
    }
}
