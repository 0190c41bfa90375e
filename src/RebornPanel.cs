/*
 * Builds the reborn screen. RebornPanel reads the reborn configs for the current and the next
 * reborn count and shows owned reborn stones against the required number. It fills two
 * RebornDetailInfo rows with current and next stats and talent points, and packs the same numbers
 * into a RebornDisplayInfo. The reborn button checks level and stone count, then either opens the
 * stone purchase flow with Refresh as its callback or sends the reborn request to the server.
 */
using UnityEngine;
using static HelperTools;
using Lorlenix;

public class RebornDetailInfo : MonoBehaviour {

	public UILabel 	rebornLevelLabel;
	public UILabel 	rebornHPLabel;
	public UILabel 	rebornDamageLabel;
	public UILabel 	rebornTalentCountLabel;

	public void ApplyInfo (int level, double hp, double damage, long talentCount, int rebornTimes) {
		// Level 0 is passed, so only rebornTimes affects the multiplier. The bonus is shown as the
		// percentage above 1: a multiplier of 1.25 gives "25%".
		double rebornMutiplier = PlayerEXPConfigManager.GetLevelRebornMultiplier (0, rebornTimes);

		rebornLevelLabel.text = HelperTools.TranslateDoubleToGString ((rebornMutiplier - 1)*100) + "%";
		rebornHPLabel.text = HelperTools.TranslateDoubleToGString (hp);
		rebornDamageLabel.text = HelperTools.TranslateDoubleToGString (damage);
		rebornTalentCountLabel.text = HelperTools.TranslateLongToGString (talentCount);
	}
}
public class RebornPanel : MonoBehaviour {

	public UILabel			rebornLevelLimitLabel;

	/// <summary>
	/// Index 0 holds the current state and index 1 the state after the next reborn; ApplyInfo needs
	/// both entries.
	/// </summary>
	public RebornDetailInfo[] renbornDetailInfo;

	public RebornDisplayInfo displayInfo;

	public GeneralItem		firstIngrediantGeneralItem;
	public UILabel			firstIngrediantNumLabel;

	public GeneralItem		secondIngrediantGeneralItem;
	public UILabel			secondIngrediantNumLabel;

	private C_Item			firstIngrediantItemCache = new C_Item ();
	private C_Item			secondIngrediantItemCache = new C_Item ();

	/// <summary>
	/// Set by ApplyInfo and read by OnRebornBtnClicked to choose between buying stones and sending
	/// the reborn request.
	/// </summary>
	private bool			rebornStoneIsNotEnough = false;


	public void ApplyInfo (C_PlayerInfo info) {
		PlayerEXPConfigManager.RebornConfig rebornConfigBefore = PlayerEXPConfigManager.GetRebornConfig (info.rebornTimes);
		PlayerEXPConfigManager.RebornConfig rebornConfigAfter = PlayerEXPConfigManager.GetRebornConfig (info.rebornTimes + 1);

		// Item 50002 is the reborn stone counted here and shown as the first ingredient below.
		double rebornStoneCount = info.GetItemNum (50002);


		//药材
		C_Item tempMedicine = new C_Item ();
		tempMedicine.type = 5;
		tempMedicine.Num = rebornStoneCount;
		tempMedicine.ItemID = 50002;
		firstIngrediantItemCache = tempMedicine;
		firstIngrediantGeneralItem.ApplyInfo (tempMedicine);

		// Players below level 100 see 100. Otherwise the target is (rebornTimes + 1) * 100, so 2
		// reborns show level 300.
		if (GameData.Instance.playerInfo.Lv / 100 <= 0) {
			rebornLevelLimitLabel.text = string.Format (LSCManager.GetLS (LSInfo.等级达到_级), 100);
		} else {
			rebornLevelLimitLabel.text = string.Format (LSCManager.GetLS (LSInfo.等级达到_级), (info.rebornTimes + 1) * 100);
		}
		Debug.Log("info.rebornTimes= "+info.rebornTimes + " rebornConfigBefore.needRebornStoneNum= " + rebornConfigBefore.needRebornStoneNum+ " LV= " +info.Lv + " hp= " + info.playerBattleInfo.HP + " damageAttack= " + info.playerBattleInfo.damageAttack+ " rebornConfigBefore.needRebornStoneNum= " + rebornConfigBefore.needRebornStoneNum);
		// With enough stones the label shows "have/need" plainly. When short, it is wrapped in red
		// NGUI colour markup and the shortage flag is set.
		if ( (rebornStoneCount - rebornConfigBefore.needRebornStoneNum) >= 0) {
			firstIngrediantNumLabel.text = rebornStoneCount.ToString () + "/" +rebornConfigBefore.needRebornStoneNum.ToString ();
			rebornStoneIsNotEnough=false;
		} else {
			firstIngrediantNumLabel.text = "[FF0000]"+rebornStoneCount.ToString () + "/" +rebornConfigBefore.needRebornStoneNum.ToString () + "[-]";
			rebornStoneIsNotEnough = true; 
		}

		//当前信息
		PlayerBattleInfo infoBefore = new PlayerBattleInfo (rebornConfigBefore.attributeMultiplier, info.Lv);
		//下一次转生信息
		PlayerBattleInfo infoAfter = new PlayerBattleInfo (rebornConfigAfter.attributeMultiplier, info.Lv);

		C_TalentSystem recentTalentInfo = GameData.Instance.playerInfo.GetRecentActivatedTalentSystem ();

		renbornDetailInfo [0].gameObject.SetActive(true);
		renbornDetailInfo [0].ApplyInfo ((info.rebornTimes + 1) * 100, infoBefore.HP, infoBefore.damageAttack, recentTalentInfo.remainTalent, info.rebornTimes);
		// The next row adds the current config's talentPt to the remaining talent, so 40 remaining
		// plus 10 gives 50. It also uses the next reborn count for its multiplier.
		renbornDetailInfo [1].ApplyInfo ((info.rebornTimes + 2) * 100, infoAfter.HP, infoAfter.damageAttack, recentTalentInfo.remainTalent + rebornConfigBefore.talentPt, info.rebornTimes + 1);

		// Holds the same before/after values shown in the two rows, gathered in one object.
		displayInfo = new RebornDisplayInfo ((info.rebornTimes + 1) * 100, infoBefore.HP, infoBefore.damageAttack
			, recentTalentInfo.remainTalent
			, (info.rebornTimes + 2) * 100, infoAfter.HP, infoAfter.damageAttack, recentTalentInfo.remainTalent + rebornConfigBefore.talentPt);	
	}

	public void HowToGetFirstIngrediant () {
		Debug.Log ("First");
		UIMain.Instance.theTipsPanel.ShowHowToGetIt (firstIngrediantItemCache);
	}

	public void HowToGetSecondIngrediant () {
		Debug.Log ("Second");
		UIMain.Instance.theTipsPanel.ShowHowToGetIt (secondIngrediantItemCache);
	}

	public void OnReturnClick () {
		UIMain.Instance.ReturnToLastUIState ();
	}

	public void OnRebornBtnClicked () {
		// This matches the level shown in the label: with 2 reborns the player needs level 300 or
		// more.
		if ((GameData.Instance.playerInfo.rebornTimes + 1) * 100 <= GameData.Instance.playerInfo.Lv) {
			if(rebornStoneIsNotEnough)
			{
				// Refresh is registered before the purchase opens, so the panel reloads stone
				// counts when the buy response arrives.
				UIMain.Instance.RegisterBuyTimesServerResponse( Refresh );
				UIMain.Instance.OnBuyRebornStoneBtnClicked();
			}else
			{
				GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.SEND_HUMAN_REBORN(1); 
			}
		} else {
			UIMain.Instance.PopUpSingelBtnMessageBox (LSCManager.GetLS (LSInfo.升满才能转生), LSCManager.GetLS (LSInfo.快去升级));
		}
	}

	void Refresh()
	{
		ApplyInfo(GameData.Instance.playerInfo);
	}
}
public class RebornDisplayInfo {

	/// <summary>
	/// 上次转生 后 显示
	/// </summary>
	public int levelCapFormerValue = 0;
	public double HPFormerValue = 0.0d;
	public double damageFormerValue = 0.0d;
	public long talentPtFormerValue = 0;


	public int levelCapAfterValue = 0;
	public double HPAfterValue = 0.0d;
	public double damageAfterValue = 0.0d;
	public long talentPtAfterValue = 0;

	public RebornDisplayInfo (int inputLevelCapFormer,double inputHPFormer, double inputDamageFormer, long inputTalentPtFormer , int inputLevelCapAfter,double inputHPAfter, double inputDamageAfter, long inputTalentPtAfter) 
	{
		levelCapFormerValue = inputLevelCapFormer;
		HPFormerValue = inputHPFormer;
		damageFormerValue = inputDamageFormer;
		talentPtFormerValue = inputTalentPtFormer;

		
		levelCapAfterValue = inputLevelCapAfter;
		HPAfterValue = inputHPAfter;
		damageAfterValue = inputDamageAfter;
		talentPtAfterValue = inputTalentPtAfter;
		
	}
	public RebornDisplayInfo (){

	}
}
