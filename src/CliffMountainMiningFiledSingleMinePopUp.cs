/*
 * Shows the popup for one cliff-mountain mine. ApplyInfo opens it, caches the area ID and mine
 * info, and fills the production, description and ownership sections; the button handlers later
 * send requests using those cached values. Ownership decides which of three sections is visible:
 * the player's own holding with a countdown and unclaimed amount, another player's holding, or an
 * unowned mine whose remaining time may leave it a ruin that cannot be occupied. Rob and
 * take-or-give-up responses close the popup through the close animation, and
 * OnCloseAnimationFinished then deactivates it. A small description popup with the same open and
 * close pattern follows.
 */
using UnityEngine;
using System.Collections.Generic;

public class CliffMountainMiningFiledSingleMinePopUp : UIBasePopUpPanel {
    public GeneralItem productionGeneralItem;
    public UILabel productionGIDescriptionLabel;

    public UISprite mineSprite;
    public UILabel mineInfoLabel;


    //拥有着
    public GameObject owenerPart;
    public UISprite ownerPortrait;
    public UILabel ownerNameLabel;
    public UILabel ownerLevelLabel;
    public UILabel ownerRebornTimesLabel;
    public UILabel ownerBattlePowerLabel;

    //无拥有者
    public GameObject emptyPart;
    public UILabel restCanMineTimeLabel;

    //自己拥有
    public GameObject recentOwningPart;
    public SelfUpdateTimeLabel restOwnTimeLabel;
    public UILabel notYetCollectRewardAmountLabel;


    public GameObject pillageBtn;
    public GameObject occupyBtn;
    public GameObject giveUpBtn;

    int areaIDCache;
    C_CliffMountainMineInfo mineInfoCache;

    public void ApplyInfo(int inputAreaID, C_CliffMountainMineInfo inputMineInfo) {
        PopUp();
        areaIDCache = inputAreaID;
        mineInfoCache = inputMineInfo;
        MineConfigManager.MineTypeConfig mineTypeConfig = MineConfigManager.GetMineTypeConfig(inputMineInfo.mineType);
        MineConfigManager.MineLevelConfig mlConfig = MineConfigManager.GetMineLevelConifg(inputMineInfo.level

            );
        ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(mineTypeConfig.mineProduction.ItemID);


        mineSprite.spriteName = mineTypeConfig.mineIcon;

        // Only levels 1, 2 and 3 set the text, each with its own colour tag and prefix; any other
        // level leaves the label as it was from the previous mine.
        if (inputMineInfo.level == 1) {
            mineInfoLabel.text = "[FFFF00]低级" + mineTypeConfig.mineName + "每十分钟产出" + inputMineInfo.outputNum.ToString() + itemConfig.name;
        } else if (inputMineInfo.level == 2) {
            mineInfoLabel.text = "[B400FF]中级" + mineTypeConfig.mineName + "每十分钟产出" + inputMineInfo.outputNum.ToString() + itemConfig.name;
        } else if(inputMineInfo.level == 3) {
            mineInfoLabel.text = "[FF8200]高级" + mineTypeConfig.mineName + "每十分钟产出" + inputMineInfo.outputNum.ToString() + itemConfig.name;
        }


        // The preview item uses the mine type's production item and type, but its amount comes
        // from the level config rather than the mine's outputNum.
        C_Item c_items = new C_Item();

        c_items.ItemID = mineTypeConfig.mineProduction.ItemID;
        c_items.type = mineTypeConfig.mineProduction.type;
        c_items.Num = mlConfig.productionAmount;

        productionGeneralItem.ApplyInfo(c_items);

        productionGIDescriptionLabel.text = ItemConfigManager.GetItemConfig(c_items.ItemID).description;

        // A missing opponent or an ID of 0 or less counts as unowned.
        if (inputMineInfo.opponentInfo != null && inputMineInfo.opponentInfo.ID > 0) {
            if (inputMineInfo.opponentInfo.ID == GameData.Instance.playerInfo.ID) {
                owenerPart.SetActive(false);
                emptyPart.SetActive(false);
                recentOwningPart.SetActive(true);

                // Remaining hold time is 28800000 minus the Local_MS elapsed since ownTime, so the
                // countdown target works out to ownTime + 28800000. Example: ownTime 1000000 units
                // ago gives remainTime 27800000.
                long remainTime = 28800000L - (GameTimeManager.instance.Local_MS - inputMineInfo.ownTime);
                restOwnTimeLabel.Init(GameTimeManager.instance.Local_MS + remainTime, SelfUpdateTimeLabel.TimeFormatType.BasicVersion);

                notYetCollectRewardAmountLabel.text = inputMineInfo.remainNum.ToString() + itemConfig.name;
            } else {
                owenerPart.SetActive(true);
                emptyPart.SetActive(false);
                recentOwningPart.SetActive(false);
            }
            // The owner labels are filled in both owned branches, including when the owner is the
            // local player and that section is hidden.
            ownerNameLabel.text = inputMineInfo.opponentInfo.name;
            ownerLevelLabel.text = inputMineInfo.opponentInfo.level.ToString();
            ownerRebornTimesLabel.text = inputMineInfo.opponentInfo.rebornTimes.ToString();
            ownerBattlePowerLabel.text = HelperTools.TranslateDoubleToGString(inputMineInfo.opponentInfo.battlePower);
        } else {
            owenerPart.SetActive(false);
            emptyPart.SetActive(true);
            recentOwningPart.SetActive(false);
            // For an unowned mine, the allowance left is 28800000 minus the span it was last held
            // (quitTime − ownTime), shown as a distance from now. A span of 28800000 or more
            // leaves 0 or less, which shows the ruin sprite and hides the occupy button.
            restCanMineTimeLabel.text = HelperTools.GetTimeDistance(28800000L - (inputMineInfo.quitTime - inputMineInfo.ownTime) + GameTimeManager.instance.Local_MS);
            if (28800000L - (inputMineInfo.quitTime - inputMineInfo.ownTime) <= 0) {
                mineSprite.spriteName = "Ruin";
                mineSprite.MakePixelPerfect();
                occupyBtn.SetActive(false);
            } else {
                occupyBtn.SetActive(true);
            }
        }
 

 
    }

    void PopUp() {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    void Close() {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished() {
        this.gameObject.SetActive(false);
    }

    public void OnCloseBtnClicked() {
        Close();
    }

    public void OnRobBtnClicked() {
        List<C_RetinueFormation> recentFormationRetinueList = GameData.Instance.playerInfo.arenaInfo.retinueFormationList;
        // The popup is hidden at once, without the close animation, so the battle simulation panel
        // takes over. The rob request itself is sent by OnRobBtnClickedImpl with the cached area
        // and mine IDs.
        UIMain.Instance.theBattleSimulationPanel.PopUp(3, recentFormationRetinueList, mineInfoCache.opponentInfo, null);

        this.gameObject.SetActive(false);
    }

    public void OnRobBtnClickedImpl() {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RobCliffMountain(areaIDCache, mineInfoCache.id);
    }

    public void OnCliffMountainRobServerResponse(C_RobMineResponse response) {
        // isWin equal to 1 is a win and any other value a loss; no reward items are passed.
        UIMain.Instance.theBattleSimulationPanel.PopUp(response.isWin == 1 ? true : false, response.battleInfo, new List<C_Item>());
        OnCloseBtnClicked();
    }

    public void OnOccupyBtnClicked() {
        GameMain.instance.EnterWaitServerPanel();
        // The last argument picks the action: 1 here to occupy, 2 in OnGiveUpBtnImpl to give up.
        NetSender.instance.Send_TakeOrGiveUpCliffMountain(areaIDCache, mineInfoCache.id, 1);
    }

    public void OnGiveUpBtnClicked() {
        // Only a holding shorter than 600000 units since ownTime asks for confirmation, with
        // OnGiveUpBtnImpl as the confirm callback; longer holdings give up directly.
        if (GameTimeManager.instance.Local_MS - mineInfoCache.ownTime < 600000) {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.您确定要放弃吗), OnGiveUpBtnImpl, null);
        } else {
            OnGiveUpBtnImpl();
        }
    }

    void OnGiveUpBtnImpl() {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_TakeOrGiveUpCliffMountain(areaIDCache, mineInfoCache.id, 2);
    }

    public void OnCliffMountainTakeOrGiveUpServerResponse(C_TakeOrGiveUpMineResponse response) {
        Debug.LogError("OnCliffMountainTakeOrGiveUpServerResponse");
        OnCloseBtnClicked();
    }
}

public class MiningDescription : UIBasePopUpPanel {
    public UILabel descriptionLabel;

    public void OpenBtnClick() {
        this.gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void OnCloseBtnClick() {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished() {
        // Unlike the mine popup, this one runs the base handler before deactivating.
        base.OnCloseAnimationFinished();
        this.gameObject.SetActive(false);
    }
}
