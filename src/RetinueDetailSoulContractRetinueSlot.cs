/*
 * Drives one soul-contract slot on the retinue detail screen. ApplyInfo takes the base retinue and
 * the bound partner ID. It chooses a status from the base retinue's rank, whether a partner is
 * bound, and whether the player owns the partner and has it in a formation, then toggles the lock,
 * icon, rarity, plus and shine visuals to match. OnClick dispatches on that stored status: ignore,
 * locked message, how-to-get screen, a direct request, a confirmation before the request, or a
 * tips panel. OnClick therefore depends on ApplyInfo having set the status and the cached retinue,
 * ID and name.
 */
using Framework;
using UnityEngine;

public class RetinueDetailSoulContractRetinueSlot : MonoBehaviour
{
    public UISprite retinueRaritySprite;
    public UISprite retinueIconSprite;

    public UISprite lockedMark;
    public UISprite retinueExpectedSprite;

    public UISprite plusMark;

    public GameObject shinningBack;

    /// <summary>
    /// None is -1, so NotOpen is 0 and the values after it count upward from there.
    /// </summary>
    enum SoulContractRetinueSlotStatus
    {
        None = -1, NotOpen, LackRetinue, NotYetEquippedAndNotEquippedInPlayer, NotYetEquippedButEquippedInPlayer, Equipped
    }
    /// <summary>
    /// Before any ApplyInfo call, this field holds the enum default 0, which is NotOpen. A click at
    /// that point shows the locked message with an unset name.
    /// </summary>
    private SoulContractRetinueSlotStatus state;

    private C_Retinue baseRetinueCache;
    private int retinueIDCache;

    private string retinueNameCache;

    public void ApplyInfo(C_Retinue inputBaseRetinue, int inputRetinueID)
    {
        this.baseRetinueCache = inputBaseRetinue;
        this.retinueIDCache = inputRetinueID;

        // With no base retinue, only the lock mark is shown and the status becomes None, so clicks
        // are ignored. retinueNameCache keeps its previous value.
        if (inputBaseRetinue == null)
        {
            this.lockedMark.gameObject.SetActive(true);
            this.retinueRaritySprite.gameObject.SetActive(false);
            this.retinueIconSprite.gameObject.SetActive(false);
            this.retinueExpectedSprite.gameObject.SetActive(false);
            this.plusMark.gameObject.SetActive(false);
            this.shinningBack.SetActive(false);

            this.state = SoulContractRetinueSlotStatus.None;

            return;
        }

        // The partner is read from the base retinue's config. Its name is the default shown in the
        // locked message.
        RetinueConfigManger.RetinueConfig baseRetinueConfig = RetinueConfigManger.GetRetinueConfig(inputBaseRetinue.ItemID);
        RetinueConfigManger.RetinueConfig soulRetinueConfig = RetinueConfigManger.GetRetinueConfig(baseRetinueConfig.soulContractPartner);

        this.retinueNameCache = soulRetinueConfig.name;

        // The slot opens once the base retinue reaches rank 16; below that the status is NotOpen.
        if (inputBaseRetinue.rank >= 16)
        {
            this.lockedMark.gameObject.SetActive(false);

            // A positive ID means a partner is already bound. Its config name replaces the cached
            // name.
            if (inputRetinueID > 0)
            {
                RetinueConfigManger.RetinueConfig combinedPartnerConfig = RetinueConfigManger.GetRetinueConfig(inputRetinueID);

                this.retinueNameCache = combinedPartnerConfig.name;

                this.retinueIconSprite.gameObject.SetActive(true);
                this.retinueIconSprite.spriteName = combinedPartnerConfig.portrait;

                // The rarity background comes from the rank of the player's own copy of the bound
                // retinue, not from the base retinue.
                C_Retinue targetRetinue = GameData.Instance.playerInfo.GetRetinue(inputRetinueID);
                RetinueConfigManger.RetinueRankConfig retinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(targetRetinue.rank);

                this.retinueRaritySprite.gameObject.SetActive(true);
                this.retinueRaritySprite.spriteName = "ItemBack_" + HelperTools.GetRarityName(retinueRankConfig.rarityColorID);

                this.retinueExpectedSprite.gameObject.SetActive(false);

                //是否显示闪烁背景
                if (retinueRankConfig.rarityColorID >= 9)
                {
                    // The shine effect is turned on and tinted only when rarityColorID is 9 or
                    // higher.
                    this.shinningBack.SetActive(true);
                    HelperTools.SetShinningEffectColor(shinningBack, retinueRankConfig.rarityColorID);
                }
                else
                {
                    this.shinningBack.SetActive(false);
                }

                this.plusMark.gameObject.SetActive(false);

                this.state = SoulContractRetinueSlotStatus.Equipped;
            }
            else
            {
                // No partner is bound here, so the portrait and rarity stay hidden and only the
                // plus mark signals the next action.
                this.retinueIconSprite.gameObject.SetActive(false);
                this.retinueRaritySprite.gameObject.SetActive(false);
                this.retinueExpectedSprite.gameObject.SetActive(false);

                //GameData.Instance.playerInfo.allRetinueList 中的随从才是玩家拥有的所有随从
                C_Retinue nonformationRetinue = GameData.Instance.playerInfo.GetRetinue(soulRetinueConfig.ID);
                // A looked-up partner with ItemID > 0 counts as owned by the player.
                if (nonformationRetinue.ItemID > 0)
                {
                    //合并目标随从已拥有
                    if (nonformationRetinue.relatedFormationID > -1)
                    {
                        // relatedFormationID > -1 means the partner already sits in a formation,
                        // so a yellow plus is shown. Clicking then asks for confirmation before
                        // sending.
                        this.plusMark.gameObject.SetActive(true);
                        this.plusMark.spriteName = "yellowPlus";

                        this.state = SoulContractRetinueSlotStatus.NotYetEquippedButEquippedInPlayer;
                    }
                    else
                    {
                        // The partner is owned but not in any formation, so a green plus is shown
                        // and a click sends the request at once.
                        this.plusMark.gameObject.SetActive(true);
                        this.plusMark.spriteName = "greenPlus";

                        this.state = SoulContractRetinueSlotStatus.NotYetEquippedAndNotEquippedInPlayer;
                    }
                }
                else
                {
                    // The partner is not owned. The yellow plus leads to the how-to-get screen for
                    // its fragments.
                    this.plusMark.gameObject.SetActive(true);
                    this.plusMark.spriteName = "yellowPlus";

                    this.state = SoulContractRetinueSlotStatus.LackRetinue;
                }

                this.shinningBack.SetActive(false);
            }
        }
        else
        {
            // Below rank 16 the slot shows only the lock mark, whatever partner ID was passed.
            this.lockedMark.gameObject.SetActive(true);
            this.retinueRaritySprite.gameObject.SetActive(false);
            this.retinueIconSprite.gameObject.SetActive(false);
            this.retinueExpectedSprite.gameObject.SetActive(false);
            this.plusMark.gameObject.SetActive(false);
            this.shinningBack.SetActive(false);

            this.state = SoulContractRetinueSlotStatus.NotOpen;
        }
    }

    public void OnClick()
    {
        if (this.state == SoulContractRetinueSlotStatus.None)
        {
            return;
        }
        else if (this.state == SoulContractRetinueSlotStatus.NotOpen)
        {
            // The partner name cached by ApplyInfo is formatted into the localized explanation.
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.槽位未解锁), string.Format(LSCManager.GetLS(LSInfo.魂契槽位尚未解锁_需要随从进阶至橙色_后开启_此随从的魂契随从是_缔结魂契的随从将不能_同时上阵_但其中任意一个上阵时另一个都会如同辅助随从般为你提供属性_被动技能加成_并能够触发缘配效果) , retinueNameCache));
        }
        else if (this.state == SoulContractRetinueSlotStatus.LackRetinue)
        {
            // The partner config is resolved again from the cached base retinue. A C_Item is built
            // for the partner's fragment item with Num 0 and type 2, which the how-to-get screen
            // receives.
            RetinueConfigManger.RetinueConfig baseRetinueConfig = RetinueConfigManger.GetRetinueConfig(baseRetinueCache.ItemID);
            RetinueConfigManger.RetinueConfig soulRetinueConfig = RetinueConfigManger.GetRetinueConfig(baseRetinueConfig.soulContractPartner);

            ItemConfigManager.ItemConfig retinueCrackNumItemConfig = ItemConfigManager.GetItemConfig(soulRetinueConfig.relatedCrackNumID);
            C_Item targetRetinueCrackNum = new C_Item();
            targetRetinueCrackNum.ItemID = retinueCrackNumItemConfig.ID;
            targetRetinueCrackNum.Num = 0;
            targetRetinueCrackNum.type = 2;

            UIMain.Instance.ShowHowToGetIt(targetRetinueCrackNum);
        }
        else if (this.state == SoulContractRetinueSlotStatus.NotYetEquippedAndNotEquippedInPlayer)
        {
            this.SendRetinueMyRetinueOnImpl();
        }
        else if (this.state == SoulContractRetinueSlotStatus.NotYetEquippedButEquippedInPlayer)
        {
            // SendRetinueMyRetinueOnImpl is the confirm callback, and null is passed for the other
            // action.
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.此随从的魂契随从已上阵_此随从上阵的话_其魂契随从将离开阵型), SendRetinueMyRetinueOnImpl, null);
        }
        else if (this.state == SoulContractRetinueSlotStatus.Equipped)
        {
            // The tips panel receives a single retinue item built from the bound partner ID.
            C_Item tempRetinue = new C_Item();
            tempRetinue.ItemID = this.retinueIDCache;
            tempRetinue.type = (int)ItemType.Retinue;
            tempRetinue.Num = 1;

            UIMain.Instance.theTipsPanel.ShowTips(tempRetinue, TipsFromScreenType.RetinueDetail);
        }
        else
        {
            Debug.LogError("NotExpcted");
        }
    }

    /// <summary>
    /// The wait panel comes up first, then the request goes out with the base retinue's ItemID, not
    /// the partner's.
    /// </summary>
    private void SendRetinueMyRetinueOnImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RetinueMyRetinueOn(baseRetinueCache.ItemID);
    }
}
