/*
 * Shows the current wanted bosses, one slot per entry in the wanted list by position, and the
 * player's count of item 22, which is spent to refresh them. Init, each refresh response and each
 * battle start redraw everything from the player's wanted data. Refreshing spends item 22 when one
 * is held and otherwise asks to spend 20 diamonds. Clicking a boss slot opens the start-battle
 * panel through WantedBossPanel.
 */
using UnityEngine;
using System.Collections.Generic;
using JSONClass;
using GameCsvConfig;

public class WantedLabel1 : MonoBehaviour {
    public GameObject WantedPart;

    public GameObject NonePart;

    public UILabel Item22Num;

    public List<UILabel> BossNameList;

    public List<UILabel> BossLVList;

    public List<UISprite> BossIconList;

    public List<UISprite> BossBorderList;

    C_Wanted mWanted;

    /// <summary>
    /// Count of item 22 as of the last redraw; the refresh button reads this, not live item data.
    /// </summary>
    int mItem22Num = 0;

    public void Init()
    {
        mWanted = GameData.Instance.playerInfo.wantedInfo;

        RefreshWantedBoss();
    }

	// Use this for initialization
	void Start () {

    }

    void RefreshWantedBoss()
    {
        // An empty list shows NonePart and leaves the slots and item count as they were.
        if (mWanted.wantedList.Count <= 0)
        {
            WantedPart.SetActive(false);
            NonePart.SetActive(true);
            return;
        }

        if (WantedPart != null)
        {
            WantedPart.SetActive(true);
        }
        NonePart.SetActive(false);

        // Slot i shows wantedList[i], so each UI list needs at least as many entries as there are
        // bosses.
        for(int i = 0; i < mWanted.wantedList.Count; ++i)
        {
            C_WantedBoss boss = mWanted.wantedList[i];
            BossConfigManager.BossConfig bc = BossConfigManager.GetBossConfig(boss.bossID);
            BossLVList[i].text = boss.level.ToString();
            BossIconList[i].spriteName = bc.portrait;
            BossBorderList[i].spriteName = "ItemBack_"+HelperTools.GetRarityName(boss.rarity);
            string rarityColor = "[FFFFFF]";
            switch (boss.rarity)
            {
                case 1:
                    rarityColor = "[FFFFFF]";
                    break;
                case 2:
                    rarityColor = "[00FF00]";
                    break;
                case 3:
                    rarityColor = "[00DCFF]";
                    break;
                case 4:
                    rarityColor = "[FFFF00]";
                    break;
                case 5:
                    rarityColor = "[B400FF]";
                    break;
                case 6:
                    rarityColor = "[FF8200]";
                    break;
                case 7:
                    rarityColor = "[FF6496]";
                    break;
                case 8:
                    rarityColor = "[FF0000]";
                    break;
            }
            BossNameList[i].text = rarityColor+bc.name;
        }

        mItem22Num = 0;
        //get
        for (int i = 0; i < GameData.Instance.playerInfo.Items.Items.Count; ++i)
        {
            C_Item item = GameData.Instance.playerInfo.Items.Items[i];
            if (item.ItemID == 22)
            {
                mItem22Num = (int)item.Num;
                break;
            }
        }

        Item22Num.text = mItem22Num.ToString();
    }

    void StartABossBattle(int index)
    {
        UIMain.Instance.theWantedBossPanel.ReceiveStartBattle(mWanted.wantedList[index]);
    }

    public void UseDiamondRefreshWantedList()
    {
        // Price is fixed at 20 diamonds here; the shortage popup gets the missing amount.
        if (GameData.Instance.playerInfo.Diamond >= 20)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendRefreshWantedList(0);
        }
        else
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(20 - GameData.Instance.playerInfo.Diamond);
        }
    }

    public void OnRefreshBtnClick()
    {
        if (mItem22Num > 0)
        {
            GameMain.instance.EnterWaitServerPanel();
            // Passes 22 for the item path; the diamond path passes 0.
            NetSender.instance.SendRefreshWantedList(22);
        }
        else
        {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.刷新令不足_是否使用20个钻石进行刷新), UseDiamondRefreshWantedList, null);
        }
    }

    public void OnWantedBossClick(GameObject go)
    {
        int index = 0;
        // Slot objects WantedBoss1 to WantedBoss3 map to indexes 0 to 2; any other name falls back
        // to 0.
        switch(go.name)
        {
            case "WantedBoss1":
                index = 0;
                break;
            case "WantedBoss2":
                index = 1;
                break;
            case "WantedBoss3":
                index = 2;
                break;
        }

        StartABossBattle(index);
    }

    public void ReceiveRefreshWantedList(C_RefreshWanted result)
    {
        RefreshWantedBoss();
    }

    public void Handle_BeginWantedBoss()
    {
        RefreshWantedBoss();
    }
}
