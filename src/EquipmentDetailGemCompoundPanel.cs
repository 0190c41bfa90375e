/*
 * Popup for composing a target gem from a base gem. It shows both gems, the essence cost and the
 * player's current Energy. The compose button enters the server wait panel and sends the cached
 * IDs and cost, so PopUp must run before the button is clicked.
 */
using UnityEngine;

public class EquipmentDetailGemCompoundPanel : UIBasePopUpPanel
{

    public UILabel needEssenceNumLabel;
    public UILabel recentEssenceNumLabel;
    public GeneralItem targetGemGeneralItem;
    public GeneralItem baseGemGeneralItem;
    public EquipmentDetailPanel theEquipmentDetailPanel;
    int targetGemItemIDCache;
    int baseGemItemIDCache;
    /// <summary>
    /// Essence cost is the target's gemValue minus the base's gemValue; for example, 500 - 200
    /// gives 300.
    /// </summary>
    double essenceCache;

    void PopUp()
    {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void Close()
    {
        PlayCloseAnimation();
    }

    /// <summary>
    /// Deactivation waits for the close animation; Close only starts it.
    /// </summary>
    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        this.gameObject.SetActive(false);
    }

    public void PopUp(int targetGemItemID, int baseGemItemID, int gemSlotColorNum)
    {
        PopUp();
        targetGemItemIDCache = targetGemItemID;
        baseGemItemIDCache = baseGemItemID;
        ItemConfigManager.ItemConfig targetGemItemConfig = ItemConfigManager.GetItemConfig(targetGemItemID);
        ItemConfigManager.ItemConfig baseGemItemConfig = ItemConfigManager.GetItemConfig(baseGemItemID);

        // Each gem is wrapped in a one-count C_Item so GeneralItem can render it.
        C_Item cb = new C_Item();
        cb.ItemID = targetGemItemID;
        cb.type = targetGemItemConfig.itemType;
        cb.Num = 1;
        targetGemGeneralItem.ApplyInfo(cb);

        C_Item cb1 = new C_Item();
        cb1.ItemID = baseGemItemID;
        cb1.type = baseGemItemConfig.itemType;
        cb1.Num = 1;
        baseGemGeneralItem.ApplyInfo(cb1);

        // The same cost value both fills the label and is sent with the compose request.
        essenceCache = targetGemItemConfig.gemValue - baseGemItemConfig.gemValue;
        needEssenceNumLabel.text = HelperTools.TranslateDoubleToGString(essenceCache);
        recentEssenceNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.Energy);
    }

    public void OnCompoundBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_DiamondCompose(baseGemItemIDCache, essenceCache, targetGemItemIDCache);
    }

    public void OnCloseBtnClicked()
    {
        Close();
    }
}
