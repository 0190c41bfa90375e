/*
 * Shows one rune's details (name, owned count, icon, rarity background and bonus text) and lets
 * the player inlay it into a retinue's rune slot. The four-argument PopUp stores the retinue, slot
 * ID and rune ID. OnInsertBtnClicked reuses those cached values for the network request, so that
 * PopUp must run before the insert button is pressed. Close starts the animation, and
 * OnCloseAnimationFinished deactivates the panel.
 */
using Framework;

public class RetinueDetailRuneInsertPanel : UIBasePopUpPanel
{
    public UISprite runeSprite;
    public UISprite runeRarityBack;

    public UILabel runeNameLabel;
    public UILabel recentRuneNumLabel;
    public UILabel attributeLabel;

    public EntourageDetailPanel theRetinueDetailPanel;

    private C_Retinue retinueCache;
    private int runeslotIDCache;

    private int targetRuneIDCache;

    public UnityEngine.GameObject insertBtn;

    public void PopUp()
    {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void Close()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// This overload calls the plain PopUp first and then caches its arguments for
    /// OnInsertBtnClicked. showInsertBtn only toggles the insert button; the rune details are shown
    /// either way.
    /// </summary>
    public void PopUp(C_Retinue targetRetinue, int targetRuneSlotID, int targetRuneID, bool showInsertBtn)
    {
        this.PopUp();

        this.retinueCache = targetRetinue;
        this.runeslotIDCache = targetRuneSlotID;

        this.targetRuneIDCache = targetRuneID;

        ItemConfigManager.ItemConfig runeItemConfig = ItemConfigManager.GetItemConfig(targetRuneID);

        this.runeNameLabel.text = runeItemConfig.name;
        this.recentRuneNumLabel.text = GameData.Instance.playerInfo.GetItemNum(runeItemConfig.ID).ToString();

        this.runeSprite.spriteName = runeItemConfig.icon;
        // The background sprite name is "ItemBack_" followed by the rarity name from the rune's
        // config.
        this.runeRarityBack.spriteName = "ItemBack_" + HelperTools.GetRarityName(runeItemConfig.rarity);

        this.attributeLabel.text = runeItemConfig.itemBonusBattleInfo.GetChineseString();

        this.insertBtn.SetActive(showInsertBtn);
    }

    public void OnInsertBtnClicked()
    {
        // The wait panel is shown before sending. This panel is not closed here.
        GameMain.instance.EnterWaitServerPanel();

        UnityEngine.Debug.LogWarning("Send_RetinueRunesInLayRequest called retinueCache.ItemID = " + retinueCache.ItemID + " runeslotIDCache = " + runeslotIDCache + " targetRuneIDCache " + targetRuneIDCache);
        NetSender.instance.Send_RetinueRunesInLayRequest(retinueCache.ItemID, runeslotIDCache, targetRuneIDCache);
    }

    public void OnCloseBtnClicked()
    {
        Close();
    }
}
