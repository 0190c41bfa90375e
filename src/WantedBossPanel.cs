/*
 * Drives a four-tab panel for wanted bosses: a wanted tab handed to WantedLabel1, a shared boss
 * list, a damage rank list and a kill reward list. Tab toggles call OnToggleClick, which records
 * the tab in mWantedState and rebuilds rows under a fresh container object that ClearItemList
 * destroys. Server responses arrive through the Receive methods. Most of them refresh the counters
 * and alert marks first, then touch rows only when their tab is the active one. Rows are found
 * again by id through ITEM1 and ITEM3 pairs, and starting a battle checks the count of item 50006
 * before falling back to a diamond confirm dialog.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GameCsvConfig;

public class WantedBossPanel : MonoBehaviour
{
    /// <summary>
    /// Shows the player's count of item 50006, written by Item5NumRefresh.
    /// </summary>
    public UILabel Item5Num;

    /// <summary>
    /// Init selects entry 0 when there are wanted bosses and entry 1 otherwise.
    /// </summary>
    public List<UIToggle> ToggleList;

    public WantedLabel1 WantedPanel;

	/// <summary>
	/// Scroll view shared by the boss, rank and reward tabs; its UIPanel bottom anchor is moved per
	/// tab.
	/// </summary>
	public GameObject ListPanel;
    /// <summary>
    /// Holder under which each list's mParent container is created.
    /// </summary>
    public GameObject listPanelChild;
    public GameObject MyRankPanel;

    /// <summary>
    /// Inactive row templates: index 0 for boss rows, 1 for rank rows, 2 for reward rows.
    /// </summary>
    public List<GameObject> ItemPrefabList;

    public WantedStartBattle WantedStartBattlePanel;

    public UILabel MyRankNum;

    public UILabel MyRewardNum;

    public GameObject descriptionRoot;
    public SingleAlertMark singleAlertMarkOnBossListToggle;
    public SingleAlertMark singleAlertMarkOnRewardToggle;

    /// <summary>
    /// Player's wanted data, captured in Init; the boss and reward lists, alert counts and prices
    /// read from it.
    /// </summary>
    C_Wanted mWanted;

    /// <summary>
    /// Which tab is open; starts at NoneState, the enum default, and returns to it on Close.
    /// Response handlers check it to know whether the rows they update exist.
    /// </summary>
    WANTED_STATE mWantedState;
    /// <summary>
    /// Boss rows paired with boss instance ids, in screen order; after a removal ResortLabel1List
    /// closes the gap.
    /// </summary>
    List<ITEM1> Items1List;
    /// <summary>
    /// Reward rows paired with reward ids, in sorted screen order.
    /// </summary>
    List<ITEM3> Items3List;

    /// <summary>
    /// Container of the current tab's rows; destroying it removes them all at once.
    /// </summary>
    GameObject mParent;

    /// <summary>
    /// Boss, battle type and diamond price saved by ReceiveWantedBossStartBattle so the confirm
    /// callback UseDiamondStartBossBattle can send the same request.
    /// </summary>
    C_WantedBoss mOperateBoss;
    int mBattleType;
    int mNeedDiamondNum;

    public void Init()
    {
        // Bound before the counters and alert marks below are drawn, since they read it.
        mWanted = GameData.Instance.playerInfo.wantedInfo;

        Item5NumRefresh();
        RefreshSingleAlertMarkOnRewardToggle();
        RefreshSingleAlertMarkOnBossToggle();

        if(mWanted.wantedList.Count > 0)
        {
            // Turning the toggle off first means Set(true) is always a switch from off to on;
            // OnToggleClick ignores the off value, so only the second call can open a tab.
            ToggleList[0].Set(false, true);
            ToggleList[0].Set(true);
        }
        else
        {
            ToggleList[1].Set(false, true);
            ToggleList[1].Set(true);
        }
    }

	// Use this for initialization
	void Start () {
	}

    /// <summary>
    /// The wanted tab has no scrolled rows, so any list left from another tab is destroyed here.
    /// </summary>
    void OpenWantedPanel()
    {
		WantedPanel.gameObject.SetActive(true);
		ListPanel.gameObject.SetActive(false);
		MyRankPanel.SetActive(false);
        ClearItemList();
        WantedPanel.Init();
    }

    void OpenBossPanel()
    {
		// Boss and reward tabs use a bottom anchor of 43; the rank tab uses 143 while MyRankPanel
		// is visible. UpdateAnchors applies the new value at once.
		ListPanel.GetComponent<UIPanel>().bottomAnchor.absolute = 43;
		ListPanel.GetComponent<UIPanel>().UpdateAnchors();
		WantedPanel.gameObject.SetActive(false);
        ListPanel.gameObject.SetActive(true);
        MyRankPanel.SetActive(false);
        CreateWantedBossList();
    }

    void OpenRankPanel()
    {
		ListPanel.GetComponent<UIPanel>().bottomAnchor.absolute = 143;
		ListPanel.GetComponent<UIPanel>().UpdateAnchors();
		WantedPanel.gameObject.SetActive(false);
        ListPanel.gameObject.SetActive(true);
        MyRankPanel.SetActive(true);
        // Rows are not built or cleared here: the response reaches ReceiveRankList, which calls
        // CreateRankList. Until then the player's rank and reward read ---.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendRankList(3);

        MyRankNum.text = "---";
        MyRewardNum.text = "---";
        
    }

    void OpenRewardPanel()
    {
		ListPanel.GetComponent<UIPanel>().bottomAnchor.absolute = 43;
		ListPanel.GetComponent<UIPanel>().UpdateAnchors();
		WantedPanel.gameObject.SetActive(false);
        ListPanel.gameObject.SetActive(true);
        MyRankPanel.SetActive(false);
        CreateRewardList();
    }

    /// <summary>
    /// Lays out one WantedItem1 per shared boss, 200 units apart, starting at y = -100 (100 - 200),
    /// so the third row sits at -500. Each row is recorded with its boss instance id in Items1List.
    /// </summary>
    private void CreateWantedBossList()
    {
        ClearItemList();

        // Fresh container per build; ClearItemList above destroyed the previous one.
        mParent = new GameObject("parent");
        mParent.transform.parent = listPanelChild.transform;
        mParent.layer = listPanelChild.layer;
        mParent.transform.localScale = new Vector3(1, 1, 1);
        mParent.transform.localPosition = Vector3.zero;

        Items1List = new List<ITEM1>();

        // The template is activated so its clones start active, then hidden again after the loop.
        ItemPrefabList[0].SetActive(true);
        int ypos = 100;
        for(int i = 0; i < mWanted.shareList.Count; ++i)
        {
            ypos -= 200;
            C_WantedBoss item = mWanted.shareList[i];
            GameObject go = (GameObject)Instantiate(ItemPrefabList[0]);
            go.name = i.ToString();

            go.transform.parent = mParent.transform;
            go.transform.localScale = new Vector3(1,1,1);
            go.transform.localPosition = new Vector3(0, ypos, 0);

            WantedItem1 tt = go.GetComponent<WantedItem1>();

            tt.Init(item);

            Items1List.Add(new ITEM1(item.instanceID, tt));
        }
        ItemPrefabList[0].SetActive(false);

        // Scrolls back to the top after the content changes.
        ListPanel.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Entry 0 of the response is taken as the player's own standing and is not drawn as a row.
    /// Rows start at index 1 and are spaced 170 apart from y = -100 (70 - 170), so index 3 sits at
    /// -440.
    /// </summary>
    void CreateRankList(C_RankListResponse result)
    {
        ClearItemList();

        mParent = new GameObject("parent");
        mParent.transform.parent = listPanelChild.transform;
        mParent.layer = listPanelChild.layer;
        mParent.transform.localScale = new Vector3(1, 1, 1);
        mParent.transform.localPosition = Vector3.zero;

        ItemPrefabList[1].SetActive(true);
        int ypos = 70;
        for (int i = 1; i < result.rankListDetailList.Count; ++i)
        {
            ypos -= 170;
            C_RankListResponseDetail item = result.rankListDetailList[i];
            GameObject go = (GameObject)Instantiate(ItemPrefabList[1]);
            go.name = i.ToString();

            go.transform.parent = mParent.transform;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = new Vector3(0, ypos, 0);

            WantedItem2 tt = go.GetComponent<WantedItem2>();

            tt.Init(item);
        }
        ItemPrefabList[1].SetActive(false);

        C_RankListResponseDetail mydata = result.rankListDetailList[0];
        // A rank of 0 shows the localized unranked text instead of a number.
        MyRankNum.text = mydata.rank != 0 ? mydata.rank.ToString() : LSCManager.GetLS(LSInfo.未上榜);
        MyRewardNum.text = mydata.reborns.ToString();

        ListPanel.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Builds reward rows in CompareWantedReward order, 200 units apart from y = -100. hasGot is
    /// filled in on each reward before sorting because the comparer reads it.
    /// </summary>
    void CreateRewardList()
    {
        ClearItemList();

        mParent = new GameObject("parent");
        mParent.transform.parent = listPanelChild.transform;
        mParent.layer = listPanelChild.layer;
        mParent.transform.localScale = new Vector3(1, 1, 1);
        mParent.transform.localPosition = Vector3.zero;

        Items3List = new List<ITEM3>();

        ItemPrefabList[2].SetActive(true);
        int ypos = 100;
        // Sorting a separate list leaves the order of mWanted.rewardList unchanged.
        List<C_WantedReward> rewardList = new List<C_WantedReward>();
        rewardList.AddRange(mWanted.rewardList);
        for(int i = 0; i < rewardList.Count; ++i)
        {
            rewardList[i].hasGot = mWanted.alreadyGotList.Contains(rewardList[i].id);
        }
        rewardList.Sort(CompareWantedReward);
        for (int i = 0; i < rewardList.Count; ++i)
        {
            ypos -= 200;
            C_WantedReward item = rewardList[i];
            GameObject go = (GameObject)Instantiate(ItemPrefabList[2]);
            go.name = i.ToString();

            go.transform.parent = mParent.transform;
            go.transform.localScale = new Vector3(1, 1, 1);
            go.transform.localPosition = new Vector3(0, ypos, 0);

            WantedItem3 tt = go.GetComponent<WantedItem3>();

            bool hasGot = mWanted.alreadyGotList.Contains(item.id);

            // Each row gets the player's kill count to judge whether its target is reached.
            tt.Init(item, hasGot, mWanted.killNum);

            Items3List.Add(new ITEM3(item.id, tt));
        }
        ItemPrefabList[2].SetActive(false);

        ListPanel.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Order: null entries last, claimed rewards before unclaimed, then ascending killNum target.
    /// Example: unclaimed 20, claimed 30 and unclaimed 10 sort as 30, 10, 20.
    /// </summary>
    static int CompareWantedReward(C_WantedReward a, C_WantedReward b)
    {
        if (a == null && b != null)
            return 1;
        if (a != null && b == null)
            return -1;

        if (a.hasGot && !b.hasGot)
            return -1;

        if (!a.hasGot && b.hasGot)
            return 1;

        if (a.killNum < b.killNum)
            return -1;

        if (a.killNum > b.killNum)
            return 1;

        return 0;
    }

    /// <summary>
    /// Destroying the container removes every row. Items1List and Items3List are left as they are
    /// and are replaced when their own list is rebuilt.
    /// </summary>
    void ClearItemList()
    {
        if (mParent != null)
            Destroy(mParent);

        mParent = null;
    }

    /// <summary>
    /// Re-lays surviving boss rows after one is removed. The spacing is 200 and the first row sits
    /// at -100, matching the layout used in CreateWantedBossList.
    /// </summary>
    void ResortLabel1List()
    {
        int ypos = 100;
        for (int i = 0; i < Items1List.Count; ++i)
        {
            ypos -= 200;
            ITEM1 item = Items1List[i];
            item.Item.transform.localPosition = new Vector3(0, ypos,0);
        }
    }

    /// <summary>
    /// Takes the count from the first stack with item id 50006 and shows 0 when none is found.
    /// </summary>
    void Item5NumRefresh()
    {
		Debug.LogError ("Item5NumRefresh");
        int num = 0;
        //get
        for (int i = 0; i < GameData.Instance.playerInfo.Items.Items.Count; ++i )
        {
            C_Item item = GameData.Instance.playerInfo.Items.Items[i];
            if (item.ItemID == 50006)
            {
                num = (int)item.Num;
                break;
            }
        }

        Item5Num.text = num.ToString();
	}

    /// <summary>
    /// Shows the mark with the count from AlertNumOnReward and hides it when the count is 0 or
    /// below.
    /// </summary>
    void RefreshSingleAlertMarkOnRewardToggle()
    {
        int alertNum = mWanted.AlertNumOnReward();
        if (alertNum > 0)
        {
            singleAlertMarkOnRewardToggle.Show(alertNum);
        }
        else
        {
            singleAlertMarkOnRewardToggle.Hide();
        }
    }

    /// <summary>
    /// Same rule as the reward mark, using AlertNumOnBossList.
    /// </summary>
    void RefreshSingleAlertMarkOnBossToggle()
    {
        int alertNum = mWanted.AlertNumOnBossList();
        if (alertNum > 0)
        {
            singleAlertMarkOnBossListToggle.Show(alertNum);
        }
        else
        {
            singleAlertMarkOnBossListToggle.Hide();
        }
    }

    /// <summary>
    /// Confirm callback of the dialog opened by ReceiveWantedBossStartBattle, using the saved boss,
    /// battle type and price. It passes 2 as the last argument where the item path passes 1. With
    /// 100 needed and 70 held, the shortage popup is given 30.
    /// </summary>
    public void UseDiamondStartBossBattle()
    {
        if (GameData.Instance.playerInfo.Diamond >= mNeedDiamondNum)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendBeginWantedBoss(mOperateBoss.instanceID, mBattleType, 2);
        }
        else
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(mNeedDiamondNum - GameData.Instance.playerInfo.Diamond);
        }
    }

    /// <summary>
    /// Runs when the boss tab is left, from OnToggleClick or Close. It sends a boss operation with
    /// true for each alive boss whose escape time has passed and for each dead boss the player has
    /// not attacked, without showing the wait panel.
    /// </summary>
    void ClearBossList()
    {
        //处理挑战令页面（删除已经死掉的，逃跑的）
        for(int i = 0; i < mWanted.shareList.Count; ++i)
        {
            C_WantedBoss item = mWanted.shareList[i];
            if (item.curHp > 0)
            {
                //逃跑
                if (item.escapeTime <= GameTimeManager.instance.Local_MS)
                {
                    //请求逃跑boss
                    NetSender.instance.SendBossOperate(item.instanceID, true);
                }
            }
            else
            {
                //被打死了
                if (!item.isAttack)
                {
                    //请求打死的boss
                    NetSender.instance.SendBossOperate(item.instanceID, true);
                }
            }
        }
    }

    /// <summary>
    /// One value per tab, plus NoneState for no open tab.
    /// </summary>
    enum WANTED_STATE
    {
        NoneState,
        WantedState,
        BossState,
        RankState,
        RewardState,
    }

    public void Close()
    {
        // Leaving from the boss tab sends the same cleanup requests as switching tabs.
        if(mWantedState == WANTED_STATE.BossState)
        {
            ClearBossList();
        }
        mWantedState = WANTED_STATE.NoneState;
    }

    /// <summary>
    /// Pairs a boss instance id with its row so server responses can find the row by linear search.
    /// </summary>
    class ITEM1
    {
        public int InstanceID;
        public WantedItem1 Item;
        public ITEM1(int id, WantedItem1 item)
        {
            InstanceID = id;
            Item = item;
        }
    }

    /// <summary>
    /// Pairs a reward id with its row, matched against result.reward.id.
    /// </summary>
    class ITEM3
    {
        public int ID;
        public WantedItem3 Item;
        public ITEM3(int id, WantedItem3 item)
        {
            ID = id;
            Item = item;
        }
    }

    /// <summary>
    /// Acts only when a toggle turns on. Leaving the boss tab runs ClearBossList before the state
    /// changes. Dispatch goes by the toggle's GameObject name, and any name other than item1 to
    /// item4 only does that cleanup.
    /// </summary>
    public void OnToggleClick(UIToggle item)
    {
        if (item.value == false)
            return;

        if(mWantedState == WANTED_STATE.BossState)
        {
            ClearBossList();
        }

        switch (item.name)
        {
            case "item1":
                mWantedState = WANTED_STATE.WantedState;
                OpenWantedPanel();
                break;
            case "item2":
                mWantedState = WANTED_STATE.BossState;
                OpenBossPanel();
                break;
            case "item3":
                mWantedState = WANTED_STATE.RankState;
                OpenRankPanel();
                break;
            case "item4":
                mWantedState = WANTED_STATE.RewardState;
                OpenRewardPanel();
                break;
        }
    }

    public void OnCloseBtnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    /// <summary>
    /// battleType is compared with the count of item 50006 as the number of items the battle needs.
    /// If enough are held, the start request goes out with 1 as its last argument. Otherwise each
    /// missing unit is priced from the consume config at the next diamond-use counts: with
    /// battleType 3, 1 item held and diamondTimes 4, configs 5 and 6 are summed.
    /// </summary>
    public void ReceiveWantedBossStartBattle(C_WantedBoss targetBoss, int battleType)
    {
        mOperateBoss = targetBoss;
        mBattleType = battleType;

        //判断挑战令够不够
        int num = 0;
        //get
        for (int i = 0; i < GameData.Instance.playerInfo.Items.Items.Count; ++i)
        {
            C_Item item = GameData.Instance.playerInfo.Items.Items[i];
            if (item.ItemID == 50006)
            {
                num = (int)item.Num;
                break;
            }
        }

        if (battleType <= num)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendBeginWantedBoss(targetBoss.instanceID, battleType, 1);
        }
        else
        {
            int diffNum = battleType - num;
            int consumeTotal = 0;
            for (int i = 0; i < diffNum; ++i)
            {
                RechargeConfigManager.ConsumeConfig ccc = RechargeConfigManager.GetConsumeConfig(mWanted.diamondTimes + 1 + i);
                consumeTotal += ccc.wantedBossConsume;
            }

            // Saved so the confirm callback checks the same price the dialog shows.
            mNeedDiamondNum = consumeTotal;
            string message = string.Format(LSCManager.GetLS(LSInfo.挑战令不足_是否使用_个钻石进行挑战), consumeTotal);
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), message, UseDiamondStartBossBattle ,null);
        }
    }

    /// <summary>
    /// Shared entry used by WantedItem1 rows and WantedLabel1 slots to open the start-battle panel
    /// for a boss.
    /// </summary>
    public void ReceiveStartBattle(C_WantedBoss boss)
    {
        WantedStartBattlePanel.gameObject.SetActive(true);
        WantedStartBattlePanel.Init(boss);
    }

    public void OnDescriptionBtnClicked()
    {
        descriptionRoot.SetActive(true);
    }

    public void OnCloseDescriptionBtnClicked()
    {
        descriptionRoot.SetActive(false);
    }

    public void ReceiveRefreshWantedList(C_RefreshWanted result)
    {
        // Forwarded only while the wanted tab is open, since the other tabs hide WantedPanel.
        if (mWantedState != WANTED_STATE.WantedState)
            return;

        WantedPanel.ReceiveRefreshWantedList(result);
    }

    public void ReceiveBossInfoChange(C_BossListChange result)
    {
        if (mWantedState != WANTED_STATE.BossState)
            return;

        // Only change type 2 has an effect: the matching boss row redraws from its boss data.
        // Types 0, 1 and any other value do nothing.
        switch (result.changeType)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                for (int i = 0; i < Items1List.Count; ++i)
                {
                    ITEM1 item = Items1List[i];
                    if (item.InstanceID == result.BossInfo.instanceID)
                    {
                        item.Item.ReceiveBossInfoChange();
                        break;
                    }
                }
                break;
        }
    }

    public void ReceiveBossOparete(C_BossOperate result)
    {
        // Counters and alert marks update on any tab. Removing the row and showing the reward
        // popup happen only on the boss tab.
        Item5NumRefresh();
        RefreshSingleAlertMarkOnRewardToggle();
        RefreshSingleAlertMarkOnBossToggle();

        if (mWantedState != WANTED_STATE.BossState)
            return;
        
        for (int i = 0; i < Items1List.Count; ++i)
        {
            ITEM1 item = Items1List[i];
            if (item.InstanceID == result.instanceID)
            {
                Destroy(item.Item.gameObject);
                Items1List.RemoveAt(i);
                ResortLabel1List();
                break;
            }
        }

        if (result.rewards.Count > 0)
        {
            UIMain.Instance.PopUpGetItemPanel(result.rewards);
        }
    }

    public void ReceiveRankList(C_RankListResponse result)
    {
        CreateRankList(result);
    }

    public void ReceiveWantedBattleBegin(C_WantedBattleBegin result)
    {
        // Hides the start panel and clears the last drop list. On the wanted tab it redraws that
        // tab before loading the battle scene.
        WantedStartBattlePanel.gameObject.SetActive(false);
        GameData.Instance.recentFightingSecretPlaceDropItemList.Clear();
        
        if (mWantedState == WANTED_STATE.WantedState)
        {
            WantedPanel.Handle_BeginWantedBoss();
        }

        LoadingManager.Instance.StartLoadBattleSceneForWantedBoss("Stage001_2");
    }

    public void ReceiveWantedBattleEnd(C_WantedBattleEnd result)
    {
        Item5NumRefresh();
        RefreshSingleAlertMarkOnRewardToggle();
        RefreshSingleAlertMarkOnBossToggle();

        if (mWantedState != WANTED_STATE.BossState)
            return;

        // Only a defeated boss, at 0 hp or below, loses its row; a boss that survives keeps it.
        if (result.bossCurHp <= 0)
        {
            for (int i = 0; i < Items1List.Count; ++i)
            {
                ITEM1 item = Items1List[i];
                if (item.InstanceID == result.instanceID)
                {
                    Destroy(item.Item.gameObject);
                    Items1List.RemoveAt(i);
                    ResortLabel1List();
                    break;
                }
            }
        }
    }

    public void ReceiveWantedDamageReward(C_WantedDamageReward result)
    {
        Item5NumRefresh();
        RefreshSingleAlertMarkOnRewardToggle();
        RefreshSingleAlertMarkOnBossToggle();

        if (mWantedState != WANTED_STATE.RewardState)
            return;

        // The matching row switches to its claimed look. The popup lists the reward's items when
        // there are any.
        for (int i = 0; i < Items3List.Count; ++i )
        {
            ITEM3 item = Items3List[i];
            if(item.ID == result.reward.id)
            {
                item.Item.ReceiveWantedDamageReward(result);
                break;
            }
        }

        if (result.reward.rewards.Count > 0)
        {
            UIMain.Instance.PopUpGetItemPanel(result.reward.rewards);
        }
    }
}
