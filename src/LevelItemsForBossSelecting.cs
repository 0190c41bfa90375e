/*
 * Runs one boss-challenge row for a small stage. Init fills the name, the lock and boss marks, the
 * star icons and the remaining-attempt counter from the stage config and boss info, and caches the
 * stage and rank IDs. Both click handlers send their server request with those cached IDs after
 * showing the wait-for-server panel, so Init must run before either button is pressed.
 */
using UnityEngine;

public class LevelItemsForBossSelecting : MonoBehaviour 
{
	public LevelSelectPanel theLevelSelectingPanel;

	public UILabel LevelNameLabel;

	public GameObject notOpenedMark;

	public GameObject bossIsNotAvailableMark;

	public GameObject notOpenedBack;

	public GameObject openedBack;

	public GameObject fightBossBtn;

	public GameObject pillageBtn;

	public GameObject[] stars;

	public GameObject[] grayStars;

	public GameObject restTimesRoot;

	public UILabel restTimesLabel;

	int rankIDCache;

	int idCache;

	bool restTimeIsEnough;

	public void Init(StageConfigManager.SmallStageConfig smallStageConfig,int rankID, bool isOpened, bool bossIsOpened, bool bossIsFighted,C_BossIroIroInfoOfTargetSmallStage bossInfo)
	{
		LevelNameLabel.text = smallStageConfig.name;
		rankIDCache = rankID;
		idCache = smallStageConfig.ID;
		SetIsOpened(isOpened);
		// A locked stage always gets the unavailable look, even when bossIsOpened is true.
		SetBossIsAvailableMark(isOpened ? bossIsOpened : false);
		fightBossBtn.SetActive(bossIsOpened);
		pillageBtn.SetActive(bossIsFighted && bossInfo.star == 3);
		for(int i =0 ; i < stars.Length ; i++)
		{
			// Star i lights when i + 1 is at most the earned count, and its gray twin shows
			// otherwise. For example, with star 2 and three slots, slots 0 and 1 light and slot 2
			// shows gray.
			stars[i].SetActive(i + 1 <= bossInfo.star ? true :false);
			grayStars[i].SetActive(i + 1 <= bossInfo.star ? false :true);
		}	
		// Attempts are counted out of five. For example, times 2 shows 3/5 and allows the
		// challenge, while times 5 shows 0/5 and blocks it.
		restTimesLabel.text = (5- bossInfo.times).ToString() + "/5";
		restTimeIsEnough = 5- bossInfo.times > 0 ;
	}

	public void SetIsOpened(bool isOpened)
	{
		notOpenedMark.SetActive(!isOpened);
	}

	public void SetBossIsAvailableMark(bool inputAvailability)
	{
		bossIsNotAvailableMark.SetActive(!inputAvailability);
		notOpenedBack.SetActive(!inputAvailability);
		openedBack.SetActive(inputAvailability);
		restTimesRoot.SetActive(inputAvailability);
	}

	public void OnChallengeBtnClicked()
	{
		// When this flag from the last Init is false, only a message box appears and no request is
		// sent.
		if(restTimeIsEnough)
		{
			GameMain.instance.EnterWaitServerPanel();
			GameData.Instance.enterNextStageAfterBossBattle = false;
			Debug.LogWarning("SEND_STAGE_BATTLEBEGIN calld idCache = " + idCache + " rankIDCache = " + rankIDCache);
			NetSender.instance.SEND_STAGE_BATTLEBEGIN(idCache,rankIDCache);
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.该关卡boss挑战次数已用尽),"恩");
		}
	}

	public void OnPillageBtnClicked()
	{
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SEND_STAGE_BOSS_CLEAR(idCache,rankIDCache,1);
	}


}
