/*
 * Shows a popup saying which reborn count the next stage needs. The localized message is filled
 * with that count, the reborn stones required from the reborn config, the player's reborn count
 * and the count of item 50002. Either button hides the popup and resumes BattleManager, then stays
 * at the level or goes to get reborn stones.
 */
using UnityEngine;

public class RebornTimesIsNotEnoughPopUp : MonoBehaviour
{
	public UILabel contentLabel;

	public void PopUp(int inputRebornTimesNeeded)
	{
		this.gameObject.SetActive(true);

		PlayerEXPConfigManager.RebornConfig rebornConfig = PlayerEXPConfigManager.GetRebornConfig(inputRebornTimesNeeded);

		int rebornStoneNum = rebornConfig.needRebornStoneNum;

		contentLabel.text = string.Format(LSCManager.GetLS(LSInfo.下个关卡_转开启_需要_个转生石_您当前转生_次_拥有_个转生石),inputRebornTimesNeeded,rebornStoneNum, GameData.Instance.playerInfo.rebornTimes, GameData.Instance.playerInfo.GetItemNum(50002));
	}

	public void OnStayAtStageBtnClicked()
	{
		this.gameObject.SetActive(false);
		BattleManager.Instance.Resume(8);
		BattleManager.Instance.StayAtRecentLevel();
	}

	public void OnGoToRebornBtnClicked()
	{
		this.gameObject.SetActive(false);
		BattleManager.Instance.Resume(8);
		BattleManager.Instance.GotoGetRebornStone();
	}
}
