/*
 * Runs the first-charge reward popup. It shows one of four cached retinue configs, moving to the
 * next every five seconds. It switches between the cannot-claim, can-claim and claimed views using
 * two player flags. ApplyInfo marks the panel as entered, plays the pop-up and shows the first
 * model. Claiming waits on a server reply, and closing destroys the model before returning to the
 * previous UI state.
 */
using UnityEngine;

public class FirstChargeRewardPanel : UIBasePopUpPanel {

	public GameObject cannotClaimRewardRoot;
	public GameObject canClaimRewardRoot;
	public GameObject claimedRoot;

	public GeneralItem generalItem1;
	public GeneralItem generalItem2;

	public UITexture retinueTexture;

	public UISprite retinueBorder;
	public UISprite retinueType;
	public UISprite retinueBattlePower;
	public UILabel retinueName;
	public EntourageStarRoot retinueStar;

	private int showingIndex;

	RetinueConfigManger.RetinueConfig existing301;
	RetinueConfigManger.RetinueConfig existing307;
	RetinueConfigManger.RetinueConfig existing311;
	RetinueConfigManger.RetinueConfig existing314;

	private void Awake()
	{
		showingIndex = 0;
		// The configs are fetched once here, so each rotation only switches between cached
		// entries.
		existing301 = RetinueConfigManger.GetRetinueConfig(301);
		existing307 = RetinueConfigManger.GetRetinueConfig(307);
		existing311 = RetinueConfigManger.GetRetinueConfig(311);
		existing314 = RetinueConfigManger.GetRetinueConfig(314);

	}

	private float accumulatedTime;
	public void Update()
	{
		accumulatedTime += Time.deltaTime;
		// The timer is reset to 0 rather than reduced by 5, so any time past 5 seconds is dropped.
		if(accumulatedTime > 5f)
		{
			accumulatedTime = 0;
			ChangeFirstChargeModel();
		}
	}

	private void ChangeFirstChargeModel()
	{
		// The index cycles 1, 2, 3, 0, which shows 301, 307, 311 and then 314; starting from
		// Awake's 0, the first call shows 301.
		showingIndex = (showingIndex + 1) % 4;

		RetinueConfigManger.RetinueConfig config;
		if(showingIndex == 1)
		{
			config = existing301;
		}
		else if(showingIndex == 2)
		{
			config = existing307;
		}
		else if(showingIndex == 3)
		{
			config = existing311;
		}
		else
		{
			config = existing314;
		}

		string texturePath = "UITexture/Character/";

		// Asset bundle mode loads the lowercased path with an .ab suffix; otherwise the same path
		// without the suffix comes from Resources.
		if(GameDefine.assetbundleMode == true)
		{
			Texture2D temp = (Texture2D)AssetBundleMgr.LoadObjectFromFile((texturePath + config.relatedPrefabName + ".ab").ToLower());
			retinueTexture.mainTexture = temp;
		}
		else
		{
			Texture2D temp = (Texture2D)Resources.Load(texturePath + config.relatedPrefabName);
			retinueTexture.mainTexture = temp;
		}
		
		
		retinueType.spriteName = config.smallHeroType.ToString();
		// startRaise chooses the border sprite, the battle-power sprite and the star count alike.
		retinueBorder.spriteName = config.startRaise.ToString();

		retinueBattlePower.spriteName = HelperTools.GetRetinueScore(config.startRaise);
		retinueBattlePower.MakePixelPerfect();

		retinueName.text = config.name;


		retinueStar.SetStarNum(config.startRaise);
	}

	public void ApplyInfo()
	{
		GameData.Instance.firstChargePanelEverEntered = true;

		UIMain.Instance.firstChargeBtn.SetActive(true);
		UIMain.Instance.firstChargeShinningBtn.SetActive(false);
		
		PlayPopUpAnimation();

		ChangeFirstChargeModel();
		
		// Claimability is checked before claimed state, so the claimed view appears only when both
		// flags are true.
		if(GameData.Instance.playerInfo.VIPFirstCanClaim == false)
		{
			cannotClaimRewardRoot.SetActive(true);
			canClaimRewardRoot.SetActive(false);
			claimedRoot.SetActive(false);
		}
		else if(GameData.Instance.playerInfo.VIPFirstHasClaimed == false)
		{
			// 可领取
			cannotClaimRewardRoot.SetActive(false);
			canClaimRewardRoot.SetActive(true);
			claimedRoot.SetActive(false);
		}
		else
		{
			cannotClaimRewardRoot.SetActive(false);
			canClaimRewardRoot.SetActive(false);
			claimedRoot.SetActive(true);
		}

		C_Item item1 = new C_Item();
		item1.type = 18;
		item1.ItemID = 100621;
		item1.Num = 1;

		generalItem1.ApplyInfo(item1);

		C_Item item2 = new C_Item();
		item2.type = 18;
		item2.ItemID = 100001;
		item2.Num = 1;
		
		generalItem2.ApplyInfo(item2);
	}

	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished ()
	{
		// This runs only after the close animation, so the model is destroyed once the panel has
		// finished hiding.
		LoadingManager.Instance.DestroyModelForFirstCharge();
		UIMain.Instance.ReturnToLastUIState();
	}
	
	public void OnClaimRewardBtnClicked()
	{
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendClaimFirstChargeReward();
	}

	public void OnJumpToRechargeBtnClicked()
	{
		UIMain.Instance.FadeToUIState(UIState.RechargeState);
	}

	public void OnRetinueRenderingTextureClicked()
	{
		Debug.Log("NoEffect");
	}
}
