// Stand-in for the game's server: the answers of the activity pages (accumulated log-in, spending
// rewards, mystery cube, ancestors' altar, wheel of fortune, hero draw), the package's one-button
// gift opening, the hang-up bag, the level select's star rewards, the mine's
// reset, the cliff mountain's refresh and robbing, the cave's tools and Cain's summoning.
using System;
using System.Collections.Generic;
using System.Reflection;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// ---- the activity pages, beside those of Requests.RulesMinesSoul.cs ----

		// An accumulated log-in (ActivityType 2, main id 201): its days (the days the player has
		// been in the game while it runs) and what each gives.
		private const int LoginMainId = 201;
		private static readonly int[] sLoginDays = { 1, 3 };
		private static readonly int[][] sLoginRewards = { new[] { 2, 50 }, new[] { 50002, 2 } };
		private static readonly HashSet<int> sLoginDaysSeen = new HashSet<int>();
		private static readonly HashSet<int> sLoginClaimed = new HashSet<int>();
		// A spending reward (4, main id 401): the diamonds to have spent while it runs for each
		// tier, and the tier's reward.
		private const int SpendMainId = 401;
		private static readonly int[] sSpendTiers = { 20, 200 };
		private static readonly int[][] sSpendRewards = { new[] { 1, 500 }, new[] { 50002, 5 } };
		private static readonly HashSet<int> sSpendClaimed = new HashSet<int>();
		// A mystery cube (8, main id 801): its rounds in turn, each costing its diamonds (from a
		// VIP level) and giving back diamonds between its lowest and highest.
		private const int CubeMainId = 801;
		private static readonly int[][] sCubeRounds = { new[] { 20, 0, 10, 50 }, new[] { 50, 0, 30, 150 }, new[] { 100, 1, 60, 300 } };
		private static int sCubeDraws;
		private static readonly Random sCubeRandom = new Random();
		// The ancestors' altar (9, main id 901): one prayer in each of the day's windows (the
		// player's AltarHours, hours at UTC+8), each giving two more boss battles and 20 diamonds.
		private const int AltarMainId = 901;
		private const int AltarBattles = 2;
		private const int AltarDiamonds = 20;
		private static readonly Dictionary<int, int> sAltarPrayedDay = new Dictionary<int, int>();
		// The wheel of fortune (10, main id 1001): six slots, the draws the player has (the
		// player's DialDraws, earned by recharging), each draw giving the next slot in turn; a
		// continued draw uses up to ten.
		private const int DialMainId = 1001;
		private const int DialServerMilestone = 5000;
		private static readonly int[][] sDialSlots = { new[] { 1, 1000 }, new[] { 2, 20 }, new[] { 50004, 5 }, new[] { 50002, 2 }, new[] { 40301, 1 }, new[] { 22, 2 } };
		private static int sDialDrawn;
		// The hero draw of Requests.RulesMinesSoul.cs (main id 1501): its pool in turn (the rare
		// retinue 301's fragment first), ten points a draw, a free draw each day; the points its
		// next grade needs.
		private const long HeroFreeCoolDown = 86400000;
		private const int HeroNextGrade = 100;
		private const int HeroDrawScore = 10;
		private static readonly int[][] sHeroPool = { new[] { 40301, 1 }, new[] { 50004, 2 }, new[] { 1, 500 } };
		private static int sHeroDrawn;
		private static int sHeroScore;
		private static long sHeroLastFreeDraw;

		private static void ActivitiesDrawsMining()
		{
			RewardActivityPages();
			HeroDraws();
			BagHangUpAndStars();
			MinesAndCave();
		}

		// The activities of this file at the end of the activity screen's list.
		private static void AddRewardActivities(EnterActivityProto list)
		{
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = LoginMainId, activityType = 2, activityTitle = "累计登录", activityIcon = "Activity_Login", activityDescription = "累计登录领取奖励" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = SpendMainId, activityType = 4, activityTitle = "累计消费", activityIcon = "Activity_Spend", activityDescription = "消费钻石领取奖励" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = CubeMainId, activityType = 8, activityTitle = "神秘魔方", activityIcon = "Activity_Cube", activityDescription = "钻石变钻石" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = AltarMainId, activityType = 9, activityTitle = "先祖祭坛", activityIcon = "Activity_Altar", activityDescription = "献祭获得挑战次数" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = DialMainId, activityType = 10, activityTitle = "幸运转盘", activityIcon = "Activity_Dial", activityDescription = "充值获得抽奖次数" });
		}

		// The info page of an activity of this file; false for the others.
		private static bool ActivityInfoB(Session s, int type, int mainId)
		{
			if (type == 2 && mainId == LoginMainId)
			{
				s.Send(MsgType.S2C_ACTIVITY_LOGIN_INFO, BuildLogin(s.Player));
				return true;
			}
			if (type == 4 && mainId == SpendMainId)
			{
				s.Send(MsgType.S2C_ACTIVITY_SPEND_INFO, BuildSpend(s.Player));
				return true;
			}
			if (type == 8 && mainId == CubeMainId)
			{
				s.Send(MsgType.S2C_ACTIVITY_CUBE_INFO, BuildCube());
				return true;
			}
			if (type == 9 && mainId == AltarMainId)
			{
				s.Send(MsgType.S2C_ACTIVITY_ALTAR_INFO, BuildAltar(s.Player));
				return true;
			}
			return false;
		}

		private static ActivityLoginProto BuildLogin(Player p)
		{
			sLoginDaysSeen.Add(Today());
			ActivityLoginProto info = new ActivityLoginProto { mainID = LoginMainId };
			for (int i = 0; i < sLoginDays.Length; i++)
			{
				ActivityLoginItemProto item = new ActivityLoginItemProto { id = i + 1, currentNum = Math.Min(sLoginDaysSeen.Count, sLoginDays[i]), maxNum = sLoginDays[i], rewardGotten = sLoginClaimed.Contains(i + 1), startTime = "2026-12-01", endTime = "2026-12-31" };
				item.reward.Add(RewardRow(p, sLoginRewards[i]));
				info.itemList.Add(item);
			}
			return info;
		}

		private static ActivitySpendProto BuildSpend(Player p)
		{
			ActivitySpendProto info = new ActivitySpendProto { mainID = SpendMainId };
			for (int i = 0; i < sSpendTiers.Length; i++)
			{
				ActivitySpendItemProto item = new ActivitySpendItemProto { id = i + 1, currentNum = (int)Math.Min(p.DiamondsSpent, sSpendTiers[i]), maxNum = sSpendTiers[i], rewardGotten = sSpendClaimed.Contains(i + 1), startTime = "2026-12-01", endTime = "2026-12-31" };
				item.reward.Add(RewardRow(p, sSpendRewards[i]));
				info.itemList.Add(item);
			}
			return info;
		}

		private static ActivityCubeProto BuildCube()
		{
			ActivityCubeProto info = new ActivityCubeProto { relatedMainID = CubeMainId, drawTimes = sCubeDraws };
			for (int i = 0; i < sCubeRounds.Length; i++)
			{
				int[] round = sCubeRounds[i];
				info.itemList.Add(new ActivityCubeItemProto { id = i + 1, consume = round[0], VIPLevelNeeded = round[1], showLowest = round[2], highest = round[3], startTime = "2026-12-01", endTime = "2026-12-31" });
			}
			return info;
		}

		// Today's windows (ids from 1), from the hours of the player's AltarHours.
		private static ActivityAltarProto BuildAltar(Player p)
		{
			long dayStart = Today() * 86400000L - 8 * 3600000L;
			ActivityAltarProto info = new ActivityAltarProto();
			for (int i = 0; i < p.AltarHours.Count; i++)
			{
				int prayed;
				bool gotten = sAltarPrayedDay.TryGetValue(i + 1, out prayed) && prayed == Today();
				info.itemList.Add(new ActivityAltarItemProto { id = i + 1, beginTime = dayStart + p.AltarHours[i][0] * 3600000L, endTime = dayStart + p.AltarHours[i][1] * 3600000L - 1, rewardGotten = gotten });
			}
			return info;
		}

		private static ActivityDialProto BuildDial(Player p)
		{
			ActivityDialProto info = new ActivityDialProto { mainID = DialMainId, startTime = "2026-12-01", endTime = "2026-12-31", currentNum = p.DialDraws, nextNeedTotalNum = DialServerMilestone };
			foreach (int[] slot in sDialSlots)
			{
				info.rewardList.Add(Item(slot[0], slot[1]));
			}
			info.luckyRewardList.Add(Item(2, 100));
			return info;
		}

		private static RewardItemProto RewardRow(Player p, int[] reward)
		{
			return new RewardItemProto { type = p.ItemType(reward[0]), id = reward[0], num = reward[1] };
		}

		private static RewardProto GiveReward(Session s, int[] reward)
		{
			s.Give(reward[0], reward[1]);
			RewardProto r = new RewardProto();
			r.items.Add(RewardRow(s.Player, reward));
			return r;
		}

		private static void RewardActivityPages()
		{
			// A day reached and not claimed yet gives its reward.
			Answer<IntIntProto, ActivityLoginGetRewardResultProto>(MsgType.C2S_ACTIVITY_LOGIN_GET_REWARD, MsgType.S2C_ACTIVITY_LOGIN_GET_REWARD, (s, q, r) =>
			{
				int i = q.intValue2 - 1;
				sLoginDaysSeen.Add(Today());
				if (q.intValue1 != LoginMainId || i < 0 || i >= sLoginDays.Length || sLoginClaimed.Contains(q.intValue2) || sLoginDaysSeen.Count < sLoginDays[i])
				{
					r.result = FAILED;
					return;
				}
				sLoginClaimed.Add(q.intValue2);
				r.reward = GiveReward(s, sLoginRewards[i]);
			});
			// A tier whose diamonds have been spent gives its reward once.
			Answer<IntIntProto, ActivitySpendGetRewardResultProto>(MsgType.C2S_ACTIVITY_SPEND_GET_REWARD, MsgType.S2C_ACTIVITY_SPEND_GET_REWARD, (s, q, r) =>
			{
				int i = q.intValue2 - 1;
				if (q.intValue1 != SpendMainId || i < 0 || i >= sSpendTiers.Length || sSpendClaimed.Contains(q.intValue2) || s.Player.DiamondsSpent < sSpendTiers[i])
				{
					r.result = FAILED;
					return;
				}
				sSpendClaimed.Add(q.intValue2);
				r.reward = GiveReward(s, sSpendRewards[i]);
			});
			// The next round of the cube: its diamonds, for what it turns them into.
			Answer<IntValueProto, ActivityCubeResponseProto>(MsgType.C2S_ACTIVITY_CUBE, MsgType.S2C_ACTIVITY_CUBE, (s, q, r) =>
			{
				if (q.value != CubeMainId || sCubeDraws >= sCubeRounds.Length || s.Player.VipLevel < sCubeRounds[sCubeDraws][1])
				{
					r.result = FAILED;
					return;
				}
				int[] round = sCubeRounds[sCubeDraws];
				if (!s.Spend(2, round[0]))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				sCubeDraws++;
				r.drawTimes = sCubeDraws;
				r.diamondNum = sCubeRandom.Next(round[2], round[3] + 1);
				s.Give(2, r.diamondNum);
			});
			// A prayer in its open window, once a day.
			Answer<IntValueProto, ActivityAltarResponseProto>(MsgType.C2S_ACTIVITY_ALTAR, MsgType.S2C_ACTIVITY_ALTAR, (s, q, r) =>
			{
				ActivityAltarItemProto window = BuildAltar(s.Player).itemList.Find(w => w.id == q.value);
				long now = Player.Now();
				if (window == null || window.rewardGotten || now < window.beginTime || now > window.endTime)
				{
					r.result = FAILED;
					return;
				}
				sAltarPrayedDay[q.value] = Today();
				s.Player.BossBattleTimes -= AltarBattles;
				r.bossBattleTimes = AltarBattles;
				r.getDiamond = AltarDiamonds;
				r.rewardGotten = true;
				s.Give(2, AltarDiamonds);
			});
			On<IntValueProto>(MsgType.C2S_ACTIVITY_DIAL_INFO, (s, q) => s.Send(MsgType.S2C_ACTIVITY_DIAL_INFO, BuildDial(s.Player)));
			// One draw, or (continued) as many as are left up to ten; the draws left follow.
			Answer<IntBoolProto, ActivityDialGetRewardResultProto>(MsgType.C2S_ACTIVITY_DIAL_DRAW, MsgType.S2C_DIAL_DRAW, (s, q, r) =>
			{
				Player p = s.Player;
				if (q.intValue != DialMainId || p.DialDraws <= 0)
				{
					r.result = FAILED;
					return;
				}
				int times = q.boolValue ? Math.Min(10, p.DialDraws) : 1;
				for (int i = 0; i < times; i++)
				{
					int[] slot = sDialSlots[sDialDrawn % sDialSlots.Length];
					sDialDrawn++;
					s.Give(slot[0], slot[1]);
					r.rewardList.Add(Item(slot[0], slot[1]));
				}
				p.DialDraws -= times;
				r.newRewardList.AddRange(BuildDial(p).rewardList);
				s.Send(MsgType.S2C_DIAL_REMAINTIMES_CHANGE, Int(p.DialDraws));
			});
		}

		// The hero draw's score, last free draw and cool-down, as its page shows them.
		private static void FillHeroDraw(ActivityRetinueResponseProto info)
		{
			info.score = sHeroScore;
			info.rank = OwnRank(sPlayer, HERO_DRAW_LIST);
			info.freeDrawTimes = sHeroLastFreeDraw;
			info.coolDownDrawTime = HeroFreeCoolDown;
			info.nextScoreNeeded = Math.Max(0, HeroNextGrade - sHeroScore);
		}

		private static void HeroDraws()
		{
			// Times 0 is the free draw (after the cool-down, for a reborn player), 1 a draw for 50
			// diamonds, 10 ten for 450.
			Answer<IntIntProto, DrawActivityRetinueResponseProto>(MsgType.C2S_DRAW_ACTIVITY_RETINUE, MsgType.S2C_DRAW_ACTIVITY_RETINUE, (s, q, r) =>
			{
				int times = q.intValue2 == 10 ? 10 : 1;
				long now = Player.Now();
				bool free = q.intValue2 == 0;
				if (q.intValue1 != HeroDrawMainId || (q.intValue2 != 0 && q.intValue2 != 1 && q.intValue2 != 10)
					|| (free && (s.Player.Reborns < 1 || (sHeroLastFreeDraw > 0 && now < sHeroLastFreeDraw + HeroFreeCoolDown))))
				{
					r.result = FAILED;
					return;
				}
				if (!free && !s.Spend(2, times == 10 ? 450 : 50))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				if (free)
				{
					sHeroLastFreeDraw = now;
				}
				for (int i = 0; i < times; i++)
				{
					int[] prize = sHeroPool[sHeroDrawn % sHeroPool.Length];
					sHeroDrawn++;
					s.Give(prize[0], prize[1]);
					r.itemList.Add(Item(prize[0], prize[1]));
				}
				sHeroScore += HeroDrawScore * times;
				r.score = sHeroScore;
				r.rank = OwnRank(s.Player, HERO_DRAW_LIST);
				SendHeroDrawRanking(s);
				r.lastFreeDrawTime = sHeroLastFreeDraw;
				r.singleDrawDiamondCost = 50;
				r.nextTenDrawDiamondCost = 450;
				r.currentRate = 1;
				r.nextRate = 1;
				r.currentRateDescription = "";
				r.nextRateDescription = "";
				r.nextScoreNeeded = Math.Max(0, HeroNextGrade - sHeroScore);
			});
		}

		// ---- the package, the hang-up bag, the star rewards ----

		// The hang-up bag: while hung up (HANGUP_BEGIN to HANGUP_END) the current stage's enemies
		// fall one every HangUpKillSeconds of the player's, each leaving its gold and experience;
		// the time counted so far.
		private static int sHangUpKills;
		private static long sHangUpCounted;
		// The star rewards claimed (rank, big stage, reward number).
		private static readonly HashSet<string> sStarRewardsSent = new HashSet<string>();

		/// <summary>
		/// Counts the enemies fallen while hung up, up to now, into the bag, and sends the bag's
		/// totals when they grew.
		/// </summary>
		private static void CountHangUp(Session s)
		{
			Player p = s.Player;
			long now = Player.Now();
			long killTime = Math.Max(1, p.HangUpKillSeconds) * 1000L;
			if (p.HangUpStart <= 0)
			{
				return;
			}
			long from = Math.Max(p.HangUpStart, sHangUpCounted);
			int kills = (int)((now - from) / killTime);
			sHangUpCounted = from + kills * killTime;
			if (kills <= 0)
			{
				return;
			}
			sHangUpKills += kills;
			s.Send(MsgType.S2C_HANGUP_GOLD_CHANGE, new DoubleValueProto { value = sHangUpKills * p.GoldPerEnemy });
			s.Send(MsgType.S2C_HANGUP_EXP_CHANGE, new DoubleValueProto { value = sHangUpKills * p.ExpPerEnemy });
			s.Send(MsgType.S2C_HANGUP_MONSTER_NUM_CHANGE, Int(sHangUpKills));
		}

		private static void BagHangUpAndStars()
		{
			// Opens every gift box (the player's GiftBoxes) in the bag: their contents come in, the
			// boxes go; the items' new counts follow.
			Answer<Nothing, OneKeyItemsChangeProto>(MsgType.C2S_ONEBTN_OPEN_GIFTBOX, MsgType.S2C_OnKey_Item_Num_Change, (s, q, r) =>
			{
				Player p = s.Player;
				SortedSet<int> changed = new SortedSet<int>();
				foreach (KeyValuePair<int, Dictionary<int, double>> box in p.GiftBoxes)
				{
					double boxes = p.Count(box.Key);
					if (boxes < 1)
					{
						continue;
					}
					p.Add(box.Key, -boxes);
					changed.Add(box.Key);
					foreach (KeyValuePair<int, double> content in box.Value)
					{
						// Gold, diamonds and energy (items 1 to 3) have change messages of their own.
						if (content.Key <= 3)
						{
							s.Give(content.Key, content.Value * boxes);
						}
						else
						{
							p.Add(content.Key, content.Value * boxes);
							changed.Add(content.Key);
						}
					}
				}
				if (changed.Count == 0)
				{
					r.result = FAILED;
					return;
				}
				foreach (int id in changed)
				{
					r.idNum.Add(new IntIntProto { intValue1 = id, intValue2 = (int)p.Count(id) });
				}
			});
			// Taking the bag (type 1), doubled for 2 diamonds (2) or tripled for 10 (3) a ten
			// minutes begun since the last take, as the hang-up screen prices them.
			Answer<IntValueProto, HangupBagReceiveProto>(MsgType.C2S_HANGUP_RECEIVE_REWARD, MsgType.S2C_HANGUP_BAG_RECEIVE, (s, q, r) =>
			{
				Player p = s.Player;
				int times = q.value;
				CountHangUp(s);
				long blocks = (Player.Now() - p.LastHangUpTake) / 600000 + 1;
				if (times < 1 || times > 3 || (times == 2 && p.VipLevel < 8) || (times == 3 && p.VipLevel < 10))
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, times == 2 ? blocks * 2 : times == 3 ? blocks * 10 : 0))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				r.gold = sHangUpKills * p.GoldPerEnemy * times;
				r.exp = sHangUpKills * p.ExpPerEnemy * times;
				sHangUpKills = 0;
				p.LastHangUpTake = Player.Now();
				if (r.gold > 0)
				{
					s.Give(1, r.gold);
					r.itemList.Add(Item(1, r.gold));
				}
				if (r.exp > 0)
				{
					s.GiveExp(r.exp);
				}
			});
			// A big stage's star reward (1 to 3) of a rank holding it, once its stars reach the
			// BigStageConfig row's StarNumThreshold (above 0), once (the stars the stage bosses were
			// beaten with): the StageRankConfig row's BonusStarNumRewardItem and the StarNumReward of
			// the DifficultyConfig row at the rank's DifficultyBase plus the big stage's Difficulty.
			Answer<IntIntIntProto, BossAchievementGetRewardResponseProto>(MsgType.C2S_ACHIEVEMENT_BOSS_GET_REWARD, MsgType.S2C_Achivement_Boss_Get_Reward, (s, q, r) =>
			{
				int rank = q.intValue1;
				int big = q.intValue2;
				int no = q.intValue3;
				m.StageRankConfig rankRow = StageRank(rank);
				m.BigStageConfig bigRow = Configs.Rows<m.BigStageConfig>("BigStageConfig").Find(c => c.ID == big);
				PropertyInfo threshold = typeof(m.BigStageConfig).GetProperty("StarNumThreshold" + no);
				int need = bigRow == null || threshold == null ? 0 : (int)threshold.GetValue(bigRow);
				string key = rank + ":" + big + ":" + no;
				r.rankID = rank;
				r.bigStageID = big;
				r.level = no;
				if (rankRow == null || need <= 0 || !Ids(rankRow.ContainingBigStageID).Contains(big) || sStarRewardsSent.Contains(key) || StarsWon(rank, big) < need)
				{
					r.result = FAILED;
					return;
				}
				m.DifficultyConfig difficulty = Configs.Rows<m.DifficultyConfig>("DifficultyConfig").Find(c => c.ID == rankRow.DifficultyBase + bigRow.Difficulty) ?? new m.DifficultyConfig();
				sStarRewardsSent.Add(key);
				foreach (KeyValuePair<int, double> item in Rewards(typeof(m.StageRankConfig).GetProperty("BonusStarNumRewardItem" + no).GetValue(rankRow) + ";" + typeof(m.DifficultyConfig).GetProperty("StarNumReward" + no).GetValue(difficulty)))
				{
					s.Give(item.Key, item.Value);
				}
			});
		}

		// ---- the mine, the cliff mountain, the cave's tools, Cain ----

		// The cave's four tools (types 1 to 4) and their levels, 0 while closed; opening or raising
		// one costs 100 diamonds.
		private const int ToolPrice = 100;
		private static readonly int[] sToolLevels = new int[4];
		// Cain, the last of the gamble's five masters, summoned for 200 diamonds.
		private const int CainPrice = 200;
		// The item a mine reset can be paid with instead of a bought reset.
		private const int MineResetTicket = 200002;

		private static void AddCaveTools(MysteryCaveProto cave)
		{
			for (int i = 0; i < sToolLevels.Length; i++)
			{
				cave.tools.Add(new ToolProto { type = i + 1, level = sToolLevels[i] });
			}
		}

		private static void MinesAndCave()
		{
			// A reset of the day's digs takes one of the resets bought (BUY_TIMES 6) and not used
			// yet, or else a reset ticket.
			Answer<Nothing, ResetMinerResponseProto>(MsgType.C2S_MINER_MANULRESET, MsgType.S2C_MINER_MANULRESET, (s, q, r) =>
			{
				Player p = s.Player;
				r.battleTimes = p.MineResets;
				bool boughtLeft = Bought(p, MINE) > p.MineResets - sMineTicketResets;
				if (p.MineTimes == 0 || (!boughtLeft && !s.Spend(MineResetTicket, 1)))
				{
					r.result = FAILED;
					return;
				}
				sMineTicketResets += boughtLeft ? 0 : 1;
				p.MineResets++;
				p.MineTimes = 0;
				r.battleTimes = p.MineResets;
			});
			// A refresh of an opened area: the mines held by other players pass to the next of them,
			// the free ones fill up again.
			Answer<IntValueProto, RefreshCliffMountainResponseProto>(MsgType.C2S_REFRESH_CLIFFMOUNTAIN, MsgType.S2C_REFREASH_CLIFFMOUNTAIN, (s, q, r) =>
			{
				Player p = s.Player;
				if (q.value < 0 || q.value >= sCliffAreas.Count)
				{
					r.result = FAILED;
					return;
				}
				foreach (CliffMountainMineProto mine in sCliffAreas[q.value])
				{
					bool mineHeld = mine.opponentInfo != null && mine.opponentInfo.id == p.Id;
					if (mineHeld)
					{
						continue;
					}
					if (mine.opponentInfo != null && p.Opponents.Count > 0)
					{
						int next = (p.Opponents.FindIndex(o => o.Id == mine.opponentInfo.id) + 1) % p.Opponents.Count;
						mine.opponentInfo = BuildOpponent(p.Opponents[next]);
						mine.ownTime = Player.Now();
						mine.quitTime = mine.ownTime + CliffHoldTime;
					}
					else if (mine.opponentInfo == null)
					{
						mine.remainNum = mine.outputNum * (int)(CliffHoldTime / CliffTenMinutes);
					}
				}
				r.mineDetail.AddRange(sCliffAreas[q.value]);
			});
			// Robbing a mine another player holds: a fight of the battle powers, as in the arena; a
			// win takes the mine.
			Answer<IntIntProto, RobMineResponseProto>(MsgType.C2S_ROB_CLIFFMOUNTAIN, MsgType.S2C_ROB_CLIFFMOUNTAIN, (s, q, r) =>
			{
				Player p = s.Player;
				CliffMountainMineProto mine = q.intValue1 >= 0 && q.intValue1 < sCliffAreas.Count ? sCliffAreas[q.intValue1].Find(m => m.id == q.intValue2) : null;
				Player.Opponent holder = mine == null || mine.opponentInfo == null ? null : p.Opponents.Find(o => o.Id == mine.opponentInfo.id);
				if (holder == null)
				{
					r.result = FAILED;
					return;
				}
				bool win = p.BattlePower >= holder.BattlePower;
				r.isWin = win ? 1 : 0;
				r.battleInfo = ArenaBattle(p.BattlePower, holder.BattlePower);
				r.opponent = BuildOpponent(holder);
				if (win)
				{
					mine.opponentInfo = new OpponentProto { id = p.Id, name = p.Name, lv = p.Level, isMale = p.IsMale, battlePower = p.BattlePower, isReal = true };
					mine.ownTime = Player.Now();
					mine.quitTime = mine.ownTime + CliffHoldTime;
					sCliffSpansCounted[mine.id] = 0;
				}
				r.newMineInfo = mine;
			});
			Answer<IntValueProto, UpToolLevelResponseProto>(MsgType.C2S_UPTOOL_LEVEL, MsgType.S2C_UPTOOL_LEVEL, (s, q, r) =>
			{
				r.toolType = q.value;
				if (q.value < 1 || q.value > sToolLevels.Length)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, ToolPrice))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				r.newToolLevel = ++sToolLevels[q.value - 1];
			});
			// Summoning Cain opens the masters up to him, while he is not open yet.
			Answer<Nothing, SummonCainResponseProto>(MsgType.C2S_SUMMON_CAIN, MsgType.S2C_SUMMON_CAIN, (s, q, r) =>
			{
				Player p = s.Player;
				if (p.GambleMasters >= 5)
				{
					r.result = FAILED;
				}
				else if (!s.Spend(2, CainPrice))
				{
					r.result = NO_DIAMONDS;
				}
				else
				{
					p.GambleMasters = 5;
				}
				r.gsMaster.AddRange(BuildGambleStone(p).gsMaster);
			});
		}
	}
}
