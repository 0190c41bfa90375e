/*
 * Reply and state data for social features: friends and comrades, player detail views, wanted
 * bosses, guilds (called unions here) with members, donations, shops and bosses, chat, rules, time
 * targets, deity attributes, plane votes and plane maps. Most types are field holders whose lists
 * start empty in constructors or initialisers. The logic sits in a few helpers. C_Wanted counts
 * claimable rewards and finished shared bosses for alerts. C_UnionDetail moves and looks up
 * members by player ID. C_GodHoodsInfo sums enabled entries, and C_GodHoodInfo builds a
 * color-tagged deity name from config.
 */
using System;
using System.Collections.Generic;
//-----------friend--------------------
public class C_Relation
{
    /// <summary>
    /// Each group is a C_BriefPlayers wrapper whose players list starts empty; the wrapper fields
    /// themselves stay null until assigned.
    /// </summary>
    public C_BriefPlayers friends;
    public C_BriefPlayers beFriendRequests;
    public C_BriefPlayers comrades;
    public C_BriefPlayers beComradeRequests;
    public int removeComradeNumLeft;//今日剩余交友个数
    public int friendNumLimit;
}

public class C_BriefPlayers
{
    public List<C_BriefPlayer> players;
    public C_BriefPlayers()
    {
        // Creating the list here lets code read players without a null check on a freshly built
        // wrapper.
        players = new List<C_BriefPlayer>();
    }
}

public class C_BriefPlayer
{
    public int id;
    public string name;
    public bool isMale;
    public int level;
    public int icon;
    /// <summary>
    /// 在线状态 0在线 离线时为最后一次打开游戏的时间
    /// </summary>
    public long leaveTime;
    public bool inGame;
    public bool isFriend;//是否为好友
    public RECOMMEND_TYPE recommendType;//推荐列表类型
    public string tid;

    //航海日记
    public double dps;
}

public class C_PlayerDetailResponse
{
    public int result;
    public C_PlayerDetail player;
}

public class C_PlayerDetail
{
    public int id;
    public string name;
    public bool isMale;
    public int level;
    public int reborns;
    public int icon;
    public int vipLevel;
    public double battlePower;//战斗力
    public FriendBattleInfo battleInfo;//详细战斗信息
    public List<C_Weapon> weapons;
    public List<C_RetinueFormation> retinueFormation;
    public List<C_Retinue> retinues;

    //行会
    public int realmLevel;
    public int todayContribution;//今日行会贡献
    public int totalContribution;//累计贡献值

    public C_PlayerDetail()
    {
        // Starts the weapon, formation and retinue lists empty, so a fresh detail can be iterated
        // before any data is filled in.
        weapons = new List<C_Weapon>();
        retinueFormation = new List<C_RetinueFormation>();
        retinues = new List<C_Retinue>();
    }
}

public class FriendBattleInfo
{
    public double hp;//生命值
    public double clickDamage;//点击伤
    public double reduceDamage;//受击伤害
    public double secondDamage;//秒伤
    public double recover;//每秒回血
    public double criticalRate;//暴击几率
    public double criticalDamage;//暴击伤害
    public double parryRate;//格挡率
    public double parryDamage;//格挡伤害
    public double finalTuningMultiplier;
    public double raiseEF;
    public double raiseMF;
    public double raiseGF;
    public double raiseExplore;
}

#region wantedBoss

public class C_Wanted
{
	public List<C_WantedBoss> wantedList;
	public List<C_WantedBoss> shareList;
	public List<C_WantedReward> rewardList;
	public List<int> alreadyGotList;
	public int diamondTimes;
	/// <summary>
	/// Total kills so far, compared with each reward's killNum threshold in AlertNumOnReward.
	/// </summary>
	public int killNum;
	public C_Wanted()
	{
		// All four lists start empty. The alert counters below read rewardList, alreadyGotList and
		// shareList; wantedList is not involved.
		wantedList   = new List<C_WantedBoss>();
		shareList    = new List<C_WantedBoss>();
		rewardList   = new List<C_WantedReward>();
		alreadyGotList = new List<int>();
	}

	/// <summary>
	/// Counts rewards that are reached but unclaimed: killNum must be at least the reward's
	/// threshold and its id must be absent from alreadyGotList. Claim state comes from
	/// alreadyGotList, not from the reward's hasGot field. For example, killNum 5 with thresholds
	/// 3, 5 and 10, where the first is already claimed, gives 1.
	/// </summary>
	public int AlertNumOnReward()
	{
		int alertNum = 0;
		for (int i = 0;i < rewardList.Count;i ++)
		{
			if (killNum >= rewardList[i].killNum) {
				// Contains is a linear scan, so the cost grows with the number of rewards times
				// the number of claimed ids.
				if (alreadyGotList.Contains(rewardList[i].id)) {
					continue;
				}
				alertNum ++;
			}
		}
		return alertNum;
	}

	/// <summary>
	/// Counts shared bosses that are dead and were attacked by this player; an empty shareList
	/// gives 0.
	/// </summary>
	public int AlertNumOnBossList()
	{
		int alertNum = 0;
		for (int i = 0;i < shareList.Count;i ++)
		{

			// Dead means curHp at or below zero. For example, a boss with curHp 0 but isAttack
			// false is not counted.
			if (shareList[i].curHp <= 0&&shareList[i].isAttack) {
				alertNum++;
			}
		}
		return alertNum;
	}


}

public class C_RefreshWanted
{
	public int result;
	public bool isAuto;
	public List<C_WantedBoss> wantedList;
	
	public C_RefreshWanted()
	{
		wantedList = new List<C_WantedBoss>();
	}
}

public class C_BossListChange
{
	public int changeType;
	public C_WantedBoss BossInfo;
}

public class C_BossOperate
{
	public int result;
	public int instanceID;
	public bool isAuto;
	public List<C_Item> rewards;
	
	public C_BossOperate()
	{
		// Starts the rewards list empty so callers can iterate it even when no items were granted.
		rewards = new List<C_Item>();
	}
}

public class C_WantedBattleBegin
{
	public int result;
	public int battleType;
	public C_WantedBossInfo bossInfo;
}

public class C_WantedBattleEnd
{
	public int result;
	public int instanceID;
	public bool hasShared;
	public double bossCurHp;
	public double playerHp;//暂时都为0   伤害奖励
	public int finderID;
	public C_Item findReward;
	public C_Item attackReward;
	public C_Item killReward;
	public C_Item attendReward;
	public int killNum;
}

public class C_WantedDamageReward
{
	public int result;
	public C_WantedReward reward;
}

public class C_WantedBoss
{
	public int instanceID;
	public int bossID;
	public int level;
	public int rarity;
	public double maxHp;
	public double curHp;
	public long    escapeTime;
	public int finderID;
	public string finderName;
	public bool isAttack;
	public int killerID;
	public string killerName;
	public bool isShare;
}

public class C_WantedReward
{
	public int id;
	public List<C_Item> rewards;
	public int killNum;
	public bool hasGot;

	public C_WantedReward()
	{
		// Starts the rewards list empty, so a reward with no items still has an iterable list.
		rewards = new List<C_Item>();
	}
}

public class C_WantedBossInfo
{
	public int instanceID;
	public int bossID;
	public int level;
	public double curHp;
	public int quality;//稀有度
	public int finderID;
	public string finderName;
	public bool hasShared;//和boss的isShare字段同值
	public int difficulty;
	public int multiValue;
}
#endregion

#region 公会
/// <summary>
/// 我的公会信息
/// </summary>
public class C_UnionInfo
{
    public int                  unionGold;                //行会金库所拥有数量
    public int                  unionID;                //行会ID
    public long                 lastQuitTime;           //退会时间
    public int                  bossChallengeTimes;     //今日挑战boss次数
    public bool                 bossBoxClaimed;         //是否领取过宝箱    true已领取
    public bool                 bossUnionGoldClaimed;   //是否领取过公会金  true已领取
    public List<int>            unionApplyIDList = new List<int>();         //申请列表
}

/// <summary>
/// 公  会成          基本信息
/// </summary>
public class C_UnionMemeber
{
    public int id;          //玩家id
    public int type;        //职位   0会长 1副会长 2舵主 3成员 5申请加入 6已拒绝 7已过期
    public long lastOnlineTime;//最后一次操作时间
    public string name;     //玩家名
    public int lv;          //玩家等级
    public int reborns;     //转生次数
    public int icon;        //头像
    public bool isMale;     //性别
    public long  lastDonateTime;//最后捐献时间

    public C_UnionMemeber() { }

    /// <summary>
    /// Copies all nine fields into this instance, so later changes to the source object's fields do
    /// not show in the copy. A null argument throws on the first field access.
    /// </summary>
    public void CopyFrom(C_UnionMemeber targetUnionMember)
    {
        this.id = targetUnionMember.id;
        this.type = targetUnionMember.type;
        this.lastOnlineTime = targetUnionMember.lastOnlineTime;
        this.name = targetUnionMember.name;
        this.lv = targetUnionMember.lv;
        this.reborns = targetUnionMember.reborns;
        this.icon = targetUnionMember.icon;
        this.isMale = targetUnionMember.isMale;
        this.lastDonateTime = targetUnionMember.lastDonateTime;
    }
}

/// <summary>
/// 捐献信息
/// </summary>
public class C_UnionDonateInfo
{
    public int                  process;                //捐献系统完成度
    public List<C_UnionDonateDetail>   detailList;
}

/// <summary>
/// 捐献信息中   系统详情
/// </summary>
public class C_UnionDonateDetail
{
    public int                  id;
    public int                  process;                //描述
    public List<int>            reachedReward;       //是否领取，是否达成
    public List<int>            gottenReward;
    public bool                 hasDonated;
}

/// <summary>
/// 此次Boss挑战ID，和累积的伤害
/// </summary>
public class C_UnionAttackInfo
{
    public int                  ID;
    public double               damage;
    public bool                 gottenMyTreasure;
    public bool                 gottenTotalTreasure;
}

public class C_GuildShop
{
    public int                  type;
    /// <summary>
    /// Starts empty; each entry records its own shop type, costs, reward and purchase counts.
    /// </summary>
    public List<C_GuildShopItem>    itemList = new List<C_GuildShopItem>();
}

public class C_GuildShopItem
{
    public int shopType;
    public int ID;//公会商店类型
    public List<C_Item> cost;
    public C_Item reward;
    public int buyNum;//购买后的 已购买
    public int remainNum;//剩余可购买次数
    public int totalNum;//总购买次数
    public int guildLevel;//约定军团等级
 }

public class C_GuildShopBuyResponse
{
    public int result;
    public int id;
    public C_Item reward;
    public int type;
    public List<C_GuildShopItem> itemList;
}
#endregion
#region 申请与解答相关
/// <summary>
/// 行会列表   用于搜索行会
/// </summary>
public class C_UnionListResponse
{
    public int                        result;
    public List<C_UnionSummary>      unionSummaryList;
}

/// <summary>
/// 展示行会详细信息
/// </summary>
public class C_UnionDetailResponse
{
    public int result;
    public C_UnionDetail unionDetail;
}

public class C_UnionDetail
{
    public int id;  //联盟id
    public string unionName;   //名字
    public int unionLevel;   //联盟等级
    public int unionIcon;  //图标
    public string recruitment; //对外宣言
    public string notice; //公告内容
    public double unionExp; //联盟经验
    /// <summary>
    /// Both lists start empty. The helpers below move entries from requestMemeberList into
    /// memberList, matched by player id.
    /// </summary>
    public List<C_UnionMemeber> memberList = new List<C_UnionMemeber>(); //联盟成员;
    public List<C_UnionMemeber> requestMemeberList = new List<C_UnionMemeber>();

    /// <summary>
    /// Removes only the last request entry whose id matches; an unknown id leaves the list
    /// unchanged.
    /// </summary>
    public void RemoveFromRequestMemeberList(int memberID)
    {
        int targetOption = -1;
        // The loop does not break, so when ids repeat, targetOption ends on the last match.
        for (int i = 0; i < this.requestMemeberList.Count; i++)
        {
            if (this.requestMemeberList[i].id == memberID )
            {
                targetOption = i;
            }
        }
        if (targetOption > -1)
        {
            this.requestMemeberList.RemoveAt(targetOption);
        }
    }

    //进入行会
    public void ShiftRequestMemeberToMemberList(int memberID)
    {
        // Each matching request is copied into memberList, then the entry at the last matched
        // index is removed from the request list. With one request per id, this moves the
        // applicant across.
        int targetOption = -1;
        for (int i = 0; i < this.requestMemeberList.Count; i++)
        {
            if (this.requestMemeberList[i].id == memberID)
            {
                C_UnionMemeber newUnionMemberInfo = new C_UnionMemeber();
                // Filling a new object through CopyFrom means memberList does not share an
                // instance with the removed request entry.
                newUnionMemberInfo.CopyFrom(this.requestMemeberList[i]);
                this.memberList.Add(newUnionMemberInfo);
                targetOption = i;
            }
        }
        if (targetOption > -1)
        {
            this.requestMemeberList.RemoveAt(targetOption);
        }
    }

    /// <summary>
    /// Returns the position type of the last member with this id. When the id is not a member it
    /// logs an error and returns -1. For example, a vice master returns 1, following the codes on
    /// C_UnionMemeber.type.
    /// </summary>
    public int GetTargetPlayerPosition(int memberID)
    {
        int ToReturn = -1;
        for (int i = 0; i < memberList.Count; i++)
        {
            if (memberList[i].id == memberID)
            {
                ToReturn = memberList[i].type;
            }
        }
        if (ToReturn == -1)
        {
            UnityEngine.Debug.LogError("Unexpected");
        }
        return ToReturn;
    }

    /// <summary>
    /// Returns true at the first member with type 1, the vice position code; an empty memberList
    /// gives false.
    /// </summary>
    public bool AlreadyHaveViceMaster()
    {
        for (int i = 0; i < memberList.Count; i++)
        {
            if (memberList[i].type == 1)
            {
                return true;
            }
        }
        return false;
    }
}

public class C_UnionSummary : VellaVexPropData
{
    public int id;
    public string unionName;
    public int unionLevel;
    public int unionIcon;
    public string recruit;
    public double unionExp;
    public int num;//成员数量
    public string guildMasterName;
}

/// <summary>
/// 申请行会
/// </summary>
public class C_UnionCreateResponse
{
    public int result;
    public string name;
    public int icon;
    public int id;
}

/// <summary>
/// 搜索单个约定军团
/// </summary>
public class C_UnionSearchResponse
{
    public int                  result;
    public C_UnionSummary       unionSummary;
}

/// <summary>
/// 申请约定军团响应
/// </summary>
public class C_UnionApplyResponse
{
    public int                  result;
    public int                  id;
    public int                  action;
}

/// <summary>
/// 靠左侧申请列表页  审批行会返回
/// </summary>
public class C_UnionApplyProcessResponse
{
    public int                  result;
    public int                  ID;
    public int                  action;
    public int                  unionID;

    //申请成员入会后，T人员只有申请列表消失
}


#endregion

//===========================================================

/// <summary>
/// 行会职位  发缩减版 下次集成
/// </summary>
public class C_UnionInfoChange
{
    public int                  result;
    public int                  manner;
    public string               content;

    //修改职位，下次集成位置后  需要频道广播
}

public class C_UnionMessageResponse
{
    public int                  result;
    public List<C_UnionMessageInfo>    unionMessageInfoList;
}

public class C_UnionMessageInfo
{
    public int                  type;
    public string               info;   //3玩家名称 1 ……加入 2 ……退出 4 信息
    public long                  time;
}
/// <summary>
/// 行会经验改变
/// </summary>
public class C_UnionExpChange
{
    public int                  level;      //等级存下来，升级降级频道广播
    public double                 exp;
    public double                 increaseEXP;
}

#region 公会捐献系统
/// <summary>
/// 主界面，捐献响应
/// </summary>
public class C_UnionDonateResponse
{
    public int result;
    public int process;
    public List<int> reachedRewardList;
    public List<int> gottenRewardList;
    public int gottenProcess;
    public double gottenExp;
    public bool isCritical;
    public int unionGold;
}

public class C_UnionDonateGetRewardResponse
{
    public int result;
    public List<int> gottenRewardList;
    public List<C_Item> rewardItemList = new List<C_Item>();
}

public class C_UnionDonateInfoResponse
{
    public int result;
    public int process;
    public bool hasDonated;
    public int todayAlreadyDonatedNum;//暂不使用，今日已捐献数量（一天一次）
    public List<int> reachedRewardList = new List<int>();
    public List<int> gottenRewardList = new List<int>();
}
#endregion

/// <summary>
/// 行会Boss列表
/// </summary>
public class C_UnionBossList
{
    public int guildID;//所属行会ID
    public int challengeTimes;//今日剩余挑战次数
    /// <summary>
    /// Starts empty; each entry's status codes are listed on C_UnionSingleBossInfo.status.
    /// </summary>
    public List<C_UnionSingleBossInfo> unionSingleBossInfoList = new List<C_UnionSingleBossInfo>();
}
/// <summary>
/// Boss单条info
/// </summary>
public class C_UnionSingleBossInfo
{
    public int instID;//bossID
    public int bossID;
    public int level;//boss当前level
    public int points;//当前点数
    public int status;//boss状态, 0未开启, 1挑战中, 2锁定，3击杀，4击杀中，5完成度达成，6宝箱已领取
    public int needGuildLevel;//需要的约定军团等级
    public bool hasEnoughPoints;//是否已经达成目标点数
    public bool hasReward;//是否已经领取奖励
    public int requeiredPoints;//需要点数
}
//点击设为目标的响应
public class C_UnionBossSetTargetResponse
{
    public int result;
    public int instID;
    public C_UnionSingleBossInfo unionSingleBossInfo;
}
//作废字段：上次退出时间
public class C_UnionMemberQuitResponse
{
    public int result;
    public long lastQuitTime;
}
//行会任命副会长响应
public class C_UnionViceChairmenResponse
{
    public int result;
    public int ID;
    public int action;
}

#region Chat

public class C_ReceiveChatContentResponse
{
    public int tabId;
    public string playerName;
    public string content;
    public long sendTime;
    public int playerId;
}
#endregion

#region rule

public class C_RulesInfo
{
    public int realmLevel;
    public List<C_SingleRuleInfo> singleRuleInfoList = new List<C_SingleRuleInfo>();
}

public class C_SingleRuleInfo
{
    public int rule;
    public int level;
    public int status; //0 locked 1 current 2 max 3 owned

    /// <summary>
    /// Both lists start empty, and C_RuleLevelResponse below carries the same pair.
    /// </summary>
    public List<int> talentIdList = new List<int>();
    public List<int> ownedTalentedIdList = new List<int>();
}

public class C_RuleLevelResponse
{
    public int result;
    public int rule;
    public int manner;
    public int level;
    public int status;
    public List<int> talentIdList = new List<int>();
    public List<int> ownedTalentedIdList = new List<int>();

}

public class C_RealmUpResponse
{
    public int result;
    public int level;
}

public class C_SendChatResponse
{
    public int result;
}

public class C_ChatContent
{
    public string playerName;
    public string content;
    public long sendTime;
    public int playerId;
}

#endregion

#region 目标

public class C_TimesTargetInfo
{
    /// <summary>
    /// Three target groups that each start empty; C_TimesTargetReach below has the same shape.
    /// </summary>
    public List<C_TimesTargetItem> peakItemList = new List<C_TimesTargetItem>();
    public List<C_TimesTargetItem> personalItemList = new List<C_TimesTargetItem>();
    public List<C_TimesTargetItem> serverItemList = new List<C_TimesTargetItem>();
}

public class C_TimesTargetItem
{
    public int id;
    public string description;
    public int type;
    public double maxNum;
    public double currentNum;
    public bool achieved;
    public bool gotten;

    public string peakName;//巅峰之路
    public C_Reward rewardItem;

    public int peakID;
}

public class C_TimesTargetReach
{
    public List<C_TimesTargetItem> peakItemList = new List<C_TimesTargetItem>();
    public List<C_TimesTargetItem> personalItemList = new List<C_TimesTargetItem>();
    public List<C_TimesTargetItem> serverItemList = new List<C_TimesTargetItem>();
}

public class C_TimesBriefInfo
{
    public int id;
    public string name;
    public string tab;
    public string desc;
    public int leftDay;
    public double rate1;
    public double rate2;
    public double rate3;
}

public class C_TimesGetReward
{
    public int result;
    public int type;
    public int id;
    public C_Reward reward;
}

#endregion

#region 天谕属性绑定

public class C_GodHoodsInfo
{
    public int retinueID;
    /// <summary>
    /// Starts empty. GetActivatedGodHoodInfoSum reads it, and in that sum the first element never
    /// contributes.
    /// </summary>
    public List<C_GodHoodInfo> godHoodInfoList = new List<C_GodHoodInfo>(); 

    public C_GodHoodsInfo() { }

    /// <summary>
    /// Adds HP, ATK and recover over the enabled entries into a new C_GodHoodInfo, leaving its
    /// other fields at their defaults. For example, entries at positions 0, 1 and 2, all enabled,
    /// with HP 5, 10 and 20, give HP 30.
    /// </summary>
    public C_GodHoodInfo GetActivatedGodHoodInfoSum() 
    {
        C_GodHoodInfo ToReturn = new C_GodHoodInfo();
        for (int i = 0; i < godHoodInfoList.Count; i++)
        {
            // The i != 0 test is positional: it drops the first list element, not an element whose
            // index field is 0.
            if (i != 0 && godHoodInfoList[i].enabled)
            {
                ToReturn.HP += godHoodInfoList[i].HP;
                ToReturn.ATK += godHoodInfoList[i].ATK;
                ToReturn.recover += godHoodInfoList[i].recover;
            }
        }
        return ToReturn;
    }
}

public class C_GodHoodInfo
{
    public int index;
    public int ID;
    public int quality;
    public int HP;
    public int ATK;
    public int recover;
    public bool set;
    public bool enabled;

    public C_GodHoodInfo() { }

    public void CopyFrom(C_GodHoodInfo inputGodHoodInfo) 
    {
        // Copies all eight fields into this instance; a null argument throws on the first access.
        this.index = inputGodHoodInfo.index;
        this.ID = inputGodHoodInfo.ID;
        this.quality = inputGodHoodInfo.quality;
        this.HP = inputGodHoodInfo.HP;
        this.ATK = inputGodHoodInfo.ATK;
        this.recover = inputGodHoodInfo.recover;
        this.set = inputGodHoodInfo.set;
        this.enabled = inputGodHoodInfo.enabled;
    }

    public string GetFinalChineseName() 
    {
        // The config is looked up once before any branch, so every returned string uses the same
        // config.deityName.
        DeityConfigManager.DeityConfig config = DeityConfigManager.GetDeityConfig(this.ID);
        // Qualities 0 to 13 each pick one color tag, which wraps the name and is closed by "[-]".
        // For example, quality 2 yields "[00DCFF]" + name + "[-]".
        if (this.quality == 0)
        {
            //白
            return "[FFFFFF]" + config.deityName + "[-]";
        }
        else if (this.quality == 1)
        {
            //绿
            return "[00FF00]" + config.deityName + "[-]";
        }
        else if (this.quality == 2)
        {
            //蓝
            return "[00DCFF]" + config.deityName + "[-]";
        }
        else if (this.quality == 3)
        {
            //黄
            return "[FFFF00]" + config.deityName + "[-]";
        }
        else if (this.quality == 4)
        {
            //紫
            return "[B400FF]" + config.deityName + "[-]";
        }
        else if (this.quality == 5)
        {
            //橙
            return "[FF8200]" + config.deityName + "[-]";
        }
        else if (this.quality == 6)
        {
            //红
            return "[FF0000]" + config.deityName + "[-]";
        }
        else if (this.quality == 7)
        {
            //粉
            return "[FF6496]" + config.deityName + "[-]";
        }
        else if (this.quality == 8)
        {
            //黑①
            return "[D3D4D5]" + config.deityName + "[-]";
        }
        else if (this.quality == 9)
        {
            //黑②
            return "[ABCD03]" + config.deityName + "[-]";
        }
        else if (this.quality == 10)
        {
            //黑③
            return "[B1EEF6]" + config.deityName + "[-]";
        }
        else if (this.quality == 11)
        {
            //金
            return "[F5D96C]" + config.deityName + "[-]";
        }
        else if (this.quality == 12)
        {
            //银
            return "[C94E97]" + config.deityName + "[-]";
        }
        else if (this.quality == 13)
        {
            //铜
            return "[E59100]" + config.deityName + "[-]";
        }
        else
        {
            // Any quality outside 0 to 13, including negatives, falls back to the same tag as
            // quality 0.
            return "[FFFFFF]" + config.deityName + "[-]";
        }
    }
}

//保存
public class C_GodHoodSetResponse
{
    public int result;
    public C_GodHoodInfo godHoodInfo;
}

//刷新
public class C_GodHoodRefreshReponse
{
    public int result;
    public C_GodHoodInfo godHoodInfo;
    public int idNew;
    public int qualityNew;
    public int attackNew;
    public int HPNew;
    public int recoverNew;
}

//刷新确认
public class C_GodHoodRefreshConfirmResponse
{
    public int result;
    public C_GodHoodInfo godHoodInfo;
}

#endregion

#region 御灵岛

public class C_PlanesVote
{
    public long endTime;
    public int voteValue;//投票次数剩余
    public bool haveVoted;//是否已经投票
    /// <summary>
    /// Candidate planes for the vote; the list starts empty, while endTime, voteValue and haveVoted
    /// describe this player's voting state.
    /// </summary>
    public List<C_PlaneVoteInfo> planesVoteInfoList = new List<C_PlaneVoteInfo>();
}

public class C_PlaneVoteInfo
{
    public int planeID;
    public string planeName;
    public int planeType;//1方舟国度 2哈基姆 3阿尼玛
    public int votes;//候选御灵岛票数
    public bool guildTarget;//行会目标

    public int planesSqure;//御灵岛面积
    public int guardEnemy;//守护军敌人数
    public string mainEnemy;//主敌

    public List<C_Item> itemList = new List<C_Item>();
}

public class C_PlaneMaps
{
    /// <summary>
    /// Nested map data: each C_PlaneMap holds lands, and each C_Land carries its type, building,
    /// owner and optional detail objects.
    /// </summary>
    public List<C_PlaneMap> planeMapList = new List<C_PlaneMap>();
}

public class C_PlaneMap
{
    public List<C_Land> landList = new List<C_Land>();
}

public class C_Land
{
    public int id;
    public int landType;
    public int buildingType;
    public C_LandBoss monsterInfo;
    public int ownerID;
    public string ownerName;

    /// <summary>
    /// These detail objects stay null unless assigned; nothing here ties a landType or buildingType
    /// to which one is filled.
    /// </summary>
    public C_PlaneTreasureInfo treasureInfo;
    public C_PlaneTreasureLibInfo treasureLibInfo;
    public C_PlaneTreasureCaveInfo treasureCaveInfo;
    public C_PlaneTransfer transferInfo;
    public C_PlaneMission missionInfo;
}
#endregion
