/*
 * A recharge prompt popup with three entry points: no usable retinue, VIP level too low, and too
 * few diamonds. Each entry calls PopUp, which shows the panel, a retinue portrait and two fixed
 * reward items. In the main scene, PopUp also hides effect flag 256 and registers the panel with
 * the pop-up manager. The entry then sets the title and body text and shows either the
 * first-charge section or the next-VIP privileges section. While the panel is active, Update swaps
 * the portrait among four cached retinue configs every five seconds. Leaving through the close
 * animation or GoToRechargePanel undoes the registration in the main scene, or resumes the battle
 * in a stage scene.
 */
using UnityEngine;
using System;

public class VIPHoneyTrapPanel : UIBasePopUpPanel
{
    public UILabel titleLabel;
    public UILabel contentLabel;
    public GameObject firstChargeInfoRoot;
    public GameObject notFirstChargeInfoRoot;
    public UILabel NextVIPDescriptionLabel;

    public GeneralItem generalItem1;
    public GeneralItem generalItem2;
    
    public UITexture retinueTexture;
    public UISprite retinueBorder;
    public UISprite retinueType;
    public UISprite retinueBattlePower;
    public UILabel retinueName;
    public EntourageStarRoot retinueStar;

    /// <summary>
    /// Cycles 0..3. ChangeFirstChargeModel increments it before choosing, so the first portrait
    /// after Awake uses index 1, which is config 301.
    /// </summary>
    int showingIndex;
    /// <summary>
    /// The four configs are looked up once in Awake by ids 301, 307, 311 and 314, so each portrait
    /// swap only reads these cached values.
    /// </summary>
    RetinueConfigManger.RetinueConfig existing301;
    RetinueConfigManger.RetinueConfig existing307;
    RetinueConfigManger.RetinueConfig existing311;
    RetinueConfigManger.RetinueConfig existing314;

    void PopUp()
    {
        gameObject.SetActive(true);
        // This advances the portrait once. The first-charge branch of each entry advances it
        // again. Trace from Awake: index 0, then 1 (301) here, then 2 (307) in the branch, so 307
        // is what appears first.
        ChangeFirstChargeModel();
        PlayPopUpAnimation();
        C_Item item = new C_Item();
        item.type = 18;
        item.ItemID = 100621;
        item.Num = 1;

        generalItem1.ApplyInfo(item);

        C_Item item2 = new C_Item();
        item2.type = 18;
        item2.ItemID = 100001;
        item2.Num = 1;

        generalItem2.ApplyInfo(item2);
        // The hide and register here must be paired with the Show(256) and Deregister calls in
        // GoToRechargePanel and OnCloseAnimationFinished, which also check for the main scene.
        if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            UIMain.Instance.theFxHideFlagManager.Hide(256);
            UIMain.Instance.thePopUpManager.RegisterPopUpPanel(PopUpManager.PopUpType.VIPHoneyTrap);
        }
    }

    void Awake()
    {
        showingIndex = 0;
        existing301 = RetinueConfigManger.GetRetinueConfig(301);
        existing307 = RetinueConfigManger.GetRetinueConfig(307);
        existing311 = RetinueConfigManger.GetRetinueConfig(311);
        existing314 = RetinueConfigManger.GetRetinueConfig(314);
    }

    /// <summary>
    /// This timer is not reset when the panel pops up, so the first automatic swap after opening
    /// can come sooner than five seconds.
    /// </summary>
    float accumulatedTime = 0;
    public void Update()
    {
        accumulatedTime += Time.deltaTime;
        // The check is strictly greater than five seconds. Resetting to zero drops any leftover
        // time instead of carrying it into the next interval.
        if(accumulatedTime > 5.0f)
        {
            accumulatedTime = 0.0f;
            ChangeFirstChargeModel();
        }
    }

    void ChangeFirstChargeModel()
    {
        ++showingIndex;
        // The increment followed by modulo 4 walks 1, 2, 3, 0. For example, index 3 becomes 4 % 4
        // = 0, which falls to the else branch and shows config 314.
        showingIndex = showingIndex % 4;
        RetinueConfigManger.RetinueConfig currentConfig;

        if (showingIndex == 1)
        {
            currentConfig = existing301;
        }
        else if (showingIndex == 2)
        {
            currentConfig = existing307;
        }
        else if (showingIndex == 3)
        {
            currentConfig = existing311;
        }
        else
        {
            currentConfig = existing314;
        }

        string folderString = "UITexture/Character/";
        if (GameDefine.assetbundleMode)
        {
            // In asset-bundle mode the path gets ".ab" appended and the whole path is lowercased.
            // The Resources path below keeps its case and has no extension.
            Texture2D tex = AssetBundleMgr.LoadObjectFromFile((folderString + currentConfig.relatedPrefabName + ".ab").ToLower()) as Texture2D;
            retinueTexture.mainTexture = tex;
        }
        else
        {
            Texture2D tex = Resources.Load( folderString + currentConfig.relatedPrefabName) as Texture2D;
            retinueTexture.mainTexture = tex;
        }

        // Both sprite names come straight from the config's numeric fields via ToString.
        // startRaise also drives the battle-power sprite and the star count below.
        retinueType.spriteName = currentConfig.smallHeroType.ToString();
        retinueBorder.spriteName = currentConfig.startRaise.ToString();
        retinueBattlePower.spriteName = HelperTools.GetRetinueScore(currentConfig.startRaise);
        // The battle-power sprite name changes with startRaise, so the sprite is resized to its
        // native pixel size after each swap.
        retinueBattlePower.MakePixelPerfect();

        retinueName.text = currentConfig.name;
        retinueStar.SetStarNum(currentConfig.startRaise);
    }

    public void PopUpDoUWantANewRetinue()//"检测到您没有武将可用，首充后赠送六星SSR级神将：英普瑞斯的碎片。"
    {
        PopUp();
        contentLabel.text = LSCManager.GetLS(LSInfo.您无可上阵随从_首充即赠六星神将英普瑞斯);
        titleLabel.text = LSCManager.GetLS(LSInfo.首充推荐);

        // When VIPFirstCanClaim is false, the first-charge section with the rotating retinue is
        // shown. Otherwise the next-VIP privilege text is shown instead.
        if(!GameData.Instance.playerInfo.VIPFirstCanClaim)
        {
            firstChargeInfoRoot.SetActive(true);
            ChangeFirstChargeModel();
            notFirstChargeInfoRoot.SetActive(false);
        }
        else
        {
            firstChargeInfoRoot.SetActive(false);
            if(notFirstChargeInfoRoot != null)
            {
                notFirstChargeInfoRoot.SetActive(true);
                // Here the config is looked up from the player's current vipLevel. The
                // VIP-shortfall entry looks it up from the target level instead.
                RechargeConfigManager.VipConfig nextVIPinfo = RechargeConfigManager.GetVipConfigOrTopVIP(GameData.Instance.playerInfo.vipLevel);
                NextVIPDescriptionLabel.text = "VIP" + nextVIPinfo.vipLevel.ToString() + " " + LSCManager.GetLS(LSInfo.特权) + "\n" + nextVIPinfo.description;
            }
        }
    }

    public void PopUpVIPNotEnoughToUseFunction(int targetVIPLevel) 
    {
        PopUp();
        // The remaining VIP experience is divided by 10 to get the amount still to pay. For
        // example, a target needing 5000 with 1200 already held gives 380.
        double stillNeedMoney = (RechargeConfigManager.GetVipConfig(targetVIPLevel).vipExp 
            - GameData.Instance.playerInfo.vipExp)/10d;

        // Two localized format strings are concatenated: the first takes the target level, the
        // second takes the amount still needed.
        string str = string.Format(LSCManager.GetLS(LSInfo.您的VIP等级不够_需要VIP_), targetVIPLevel);
        str += string.Format(LSCManager.GetLS(LSInfo.还需充值_元), stillNeedMoney);
        contentLabel.text = str;
        titleLabel.text = LSCManager.GetLS(LSInfo.VIP等级不够);

        if (!GameData.Instance.playerInfo.VIPFirstCanClaim)
        {
            firstChargeInfoRoot.SetActive(true);
            ChangeFirstChargeModel();
            notFirstChargeInfoRoot.SetActive(false);
        }
        else
        {
            firstChargeInfoRoot.SetActive(false);
            if(notFirstChargeInfoRoot != null)
            {
                notFirstChargeInfoRoot.SetActive(true);
                RechargeConfigManager.VipConfig nextVIPinfo = RechargeConfigManager.GetVipConfigOrTopVIP(targetVIPLevel);
                NextVIPDescriptionLabel.text = "VIP" + nextVIPinfo.vipLevel.ToString() + " " + LSCManager.GetLS(LSInfo.特权) + "\n" + nextVIPinfo.description;
            }
        }
    }

    public void PopUpDiamondNotEnough(int targetDiamondNum)
    {
        PopUp();
        contentLabel.text = 
            string.Format(LSCManager.GetLS(LSInfo.您还需要_钻石_可以通过充值获得更多钻石), targetDiamondNum);
        titleLabel.text = LSCManager.GetLS(LSInfo.钻石不足);

        if (!GameData.Instance.playerInfo.VIPFirstCanClaim)
        {
            firstChargeInfoRoot.SetActive(true);
            ChangeFirstChargeModel();
            notFirstChargeInfoRoot.SetActive(false);
        }
        else
        {
            firstChargeInfoRoot.SetActive(false);
            if (notFirstChargeInfoRoot != null)
            {
                notFirstChargeInfoRoot.SetActive(true);
                RechargeConfigManager.VipConfig nextVIPinfo = RechargeConfigManager.GetVipConfigOrTopVIP(GameData.Instance.playerInfo.vipLevel);
                NextVIPDescriptionLabel.text = "VIP" + nextVIPinfo.vipLevel.ToString() + " " + LSCManager.GetLS(LSInfo.特权) + "\n" + nextVIPinfo.description;
            }
        }
    }

    public void GoToRechargePanel()
    {
        // The panel is hidden at once, with no close animation. In a scene that is neither main
        // nor stage, hiding is all this method does.
        gameObject.SetActive(false);
        if(LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            UIMain.Instance.theFxHideFlagManager.Show(256);

            UIMain.Instance.FadeToUIState(UIState.RechargeState);
            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.VIPHoneyTrap);
        }
        else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {
            // In a stage scene, the battle is resumed with 8 before the main scene loads with
            // Recharge as its follow-up target.
            BattleManager.Instance.Resume(8);

            LoadingManager.Instance.StartLoadMainScene(FadeToAfterLoadMainScene.Recharge);
        }
    }

    public void OnCloseBtnClicked()
    {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished()
    {
        gameObject.SetActive(false);
        // Only this close path destroys the first-charge model through LoadingManager.
        // GoToRechargePanel does not.
        LoadingManager.Instance.DestroyModelForFirstCharge();

        if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
        {
            UIMain.Instance.theFxHideFlagManager.Show(256);

            UIMain.Instance.thePopUpManager.DeregisterPopUpPanel(PopUpManager.PopUpType.VIPHoneyTrap);
        }
        else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
        {
            BattleManager.Instance.Resume(8);
        }
    }

    /// <summary>
    /// Clicking the portrait only writes a debug log.
    /// </summary>
    public void OnRetinueRenderingTextureClicked()
    {
        Debug.Log("NoEffect");
    }
}
