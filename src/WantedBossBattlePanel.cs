/*
 * Shows the result of a wanted-boss battle from a C_WantedBattleEnd. Boss HP is checked first, so
 * a battle where both sides reach zero counts as a win. A win shows up to four reward rows. Player
 * death shows the die panel. Anything else is an escape that shows the attack reward. The button
 * handlers close the panels and return home through BattleManager. An escape can first offer to
 * share the boss.
 */
using UnityEngine;

public class WantedBossBattlePanel : MonoBehaviour {
	public GameObject WinPanel;
	public GameObject EscapePanel;
	public GameObject DiePanel;
	public GameObject WinReward1;
	public GameObject WinReward2;
	public GameObject WinReward3;
	public GameObject WinReward4;
	
	public GeneralItem WinRewardItem1;
	public GeneralItem WinRewardItem2;
	public GeneralItem WinRewardItem3;
	public GeneralItem WinRewardItem4;
	public GeneralItem EscapeItem;

	public void Init(C_WantedBattleEnd result)
	{
		if (result.bossCurHp <= 0)
		{
			WinPanel.SetActive(true);
			EscapePanel.SetActive(false);
			DiePanel.SetActive(false);
			
			// Each shown row steps 76 down from 192, so visible rows pack without gaps at 116, 40,
			// -36 and -112. For example, only the attack and attend rewards would sit at 116 and
			// 40.
			int ypos = 192;
			
			if (result.findReward.Num > 0)
			{
				ypos -= 76;
				WinReward1.transform.localPosition = new Vector3(0, ypos);
				WinReward1.SetActive(true);
				WinRewardItem1.ApplyInfo(result.findReward);
			}
			else
			{
				WinReward1.SetActive(false);
			}

			if (result.attackReward.Num > 0)
			{
				ypos -= 76;
				WinReward2.transform.localPosition = new Vector3(0, ypos);
				WinReward2.SetActive(true);
				WinRewardItem2.ApplyInfo(result.attackReward);
			}
			else
			{
				WinReward2.SetActive(false);
			}
			
			if (result.killReward.Num > 0)
			{
				ypos -= 76;
				WinReward3.transform.localPosition = new Vector3(0, ypos);
				WinReward3.SetActive(true);
				WinRewardItem3.ApplyInfo(result.killReward);
			}
			else
			{
				WinReward3.SetActive(false);
			}
			
			if (result.attendReward.Num > 0)
			{
				ypos -= 76;
				WinReward4.transform.localPosition = new Vector3(0, ypos);
				WinReward4.SetActive(true);
				WinRewardItem4.ApplyInfo(result.attendReward);
			}
			else
			{
				WinReward4.SetActive(false);
			}
		}
		else if (result.playerHp <= 0)
		{
			WinPanel.SetActive(false);
			EscapePanel.SetActive(false);
			DiePanel.SetActive(true);
		}
		else
		{
			WinPanel.SetActive(false);
			EscapePanel.SetActive(true);
			DiePanel.SetActive(false);
			// On escape the single item slot reuses attackReward, with no check that Num is
			// positive.
			EscapeItem.ApplyInfo(result.attackReward);
			
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ShareBoss()
	{
		int instanceID = GameData.Instance.wantedBattleBegin.bossInfo.instanceID;
		// The wait panel is entered before the share request is sent.
		GameMain.instance.EnterWaitServerPanel();
		NetSender.instance.SendShareWanted(instanceID);
	}
	
	public void DoNotShareBoss()
	{
		DiePanel.SetActive(false);
		EscapePanel.SetActive(false);
		BattleManager.Instance.OnHomeBtnClicked();
	}
	
	public void OnWinPanelClick()
	{
		WinPanel.SetActive(false);
		BattleManager.Instance.OnHomeBtnClicked();
		
	}
	
	public void OnEscapePanelClick()
	{
		C_WantedBossInfo bossInfo = GameData.Instance.wantedBattleBegin.bossInfo;
		// The prompt appears only when this player found the boss and has not shared it yet. The
		// early return leaves the panels open until the message box calls ShareBoss or
		// DoNotShareBoss.
		if (bossInfo.finderID == GameData.Instance.playerInfo.ID && bossInfo.hasShared == false)
		{
			BattleManager.Instance.PopUpMessageBox(
				LSCManager.GetLS (LSInfo.分享BOSS),  // "分享BOSS"
				LSCManager.GetLS (LSInfo.您未能击杀悬赏BOSS_是否要邀请好友一同击杀呢),  // "您未能击杀悬赏BOSS，是否要邀请好友一同击杀呢？"
				ShareBoss,
				DoNotShareBoss);
			
			return;
		}
		
		DiePanel.SetActive(false);
		EscapePanel.SetActive(false);
		BattleManager.Instance.OnHomeBtnClicked();
	}
	
	/// <summary>
	/// The result argument is ignored. Any reply closes both panels and goes home, the same as
	/// declining.
	/// </summary>
	public void ReceiveBossShare(int result)
	{
		DiePanel.SetActive(false);
		EscapePanel.SetActive(false);
		BattleManager.Instance.OnHomeBtnClicked();
	}
}
