// Stand-in for the game's server: the answers of the rule and realm screen, the mining fields
// (back yard and cliff mountain), the soul fixing and the time-limit activity pages.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The rules (RuleConfig ids) with the fruit that forces their next level and the talents
		// (TalentConfig ids) each must have learnt to rise plainly; the player's realm and levels.
		private static readonly int[] sRuleIds = { 1, 2 };
		private static readonly int[] sRuleFruits = { 50001, 50003 };
		private static readonly int[][] sRuleTalents = { new[] { 1 }, new[] { 2, 3 } };
		private static readonly Dictionary<int, int> sRuleLevels = new Dictionary<int, int>();
		private static int sRealmLevel;

		private static void RulesMinesSoul()
		{
			BackYardRequests();
			FixSoulRequests();
			CliffMountainRequests();
			ActivityRequests();
			// A rule rises a level: plainly (manner 0) when the player has learnt its talents, forced
			// (1) for 10 of its fruit a talent missing, or (2) for ConsumeConfig's FruitPrice
			// diamonds a talent missing (the row of the reborn stone buys + 1, as the rule screen
			// prices it), as often a day as VipConfig's RuleForceUpgradeTimes (buy times 12); to a
			// level whose RuleLevelConfig row the player's realm reaches (UpgradeNeedRealmLevel).
			Answer<IntIntProto, RuleUpLevelResponseProto>(MsgType.C2S_RULE_UP, MsgType.S2C_RULE_UP, (s, q, r) =>
			{
				int index = Array.IndexOf(sRuleIds, q.intValue1);
				m.RuleLevelConfig next = Configs.Rows<m.RuleLevelConfig>("RuleLevelConfig").Find(c => c.Level == RuleLevel(q.intValue1) + 1);
				r.rule = q.intValue1;
				r.manner = q.intValue2;
				if (index < 0 || next == null || next.UpgradeNeedRealmLevel > sRealmLevel)
				{
					r.result = FAILED;
					return;
				}
				int missing = MissingTalents(s.Player, index);
				if (q.intValue2 == 2)
				{
					r.result = BuyRuleLevel(s, missing);
					if (r.result != 0)
					{
						return;
					}
				}
				else if ((q.intValue2 == 0 && missing > 0) || (q.intValue2 == 1 && !s.Spend(sRuleFruits[index], missing * 10)) || q.intValue2 > 2)
				{
					r.result = FAILED;
					return;
				}
				sRuleLevels[q.intValue1] = RuleLevel(q.intValue1) + 1;
				RulesIdProto rule = BuildRule(s.Player, index);
				r.level = rule.level;
				r.talentIds.AddRange(rule.talentIds);
				r.ownedTalentIds.AddRange(rule.ownedTalentIds);
			});
			// The realm rises a level when as many rules as its number have reached its level plus
			// one and the player has been reborn as often as its number.
			Answer<Nothing, RealmUpLevelResponseProto>(MsgType.C2S_REALM_UP, MsgType.S2C_REALM_UP, (s, q, r) =>
			{
				int next = sRealmLevel + 1;
				int ready = 0;
				foreach (int id in sRuleIds)
				{
					if (RuleLevel(id) >= next + 1)
					{
						ready++;
					}
				}
				if (ready < next || s.Player.Reborns < next)
				{
					r.result = FAILED;
					return;
				}
				sRealmLevel = next;
				r.level = sRealmLevel;
			});
		}

		// The back yard's mines (MineConfig ids: gold, soul stones), their levels and what each has
		// yielded since it was last emptied (Requests.MiningRules.cs counts it by the configs).
		private static readonly int[] sBackYardMines = { 1, 2 };
		private static readonly int[] sBackYardLevels = { 1, 1 };
		private static readonly double[] sBackYardStore = { 0, 0 };

		private static void BackYardRequests()
		{
			On(MsgType.C2S_ENTER_BACKYARDMINE, s =>
			{
				BackyardMineProto reply = new BackyardMineProto();
				for (int i = 0; i < sBackYardMines.Length; i++)
				{
					reply.backYardMineDetailInfoList.Add(new BackYardMineDetailInfoProto { backyardMineType = sBackYardMines[i], level = sBackYardLevels[i] });
				}
				s.Send(MsgType.S2C_ENTER_BACKYARDMINE, reply);
			});
			// A mine rises a level for its gold, up to the last level there is.
			Answer<IntValueProto, BackyardMineUpgradeResponseProto>(MsgType.C2S_UPGRADE_BACKYARDMINE, MsgType.S2C_UPGRADE_BACKYARDMINE, (s, q, r) =>
			{
				int i = Array.IndexOf(sBackYardMines, q.value);
				if (i < 0 || MineBuildCost(sBackYardLevels[i] + 1) < 0)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(1, MineBuildCost(sBackYardLevels[i] + 1)))
				{
					r.result = NO_GOLD;
					return;
				}
				CountBackYard();
				sBackYardLevels[i]++;
				r.backYardMineDetailInfo = new BackYardMineDetailInfoProto { backyardMineType = q.value, level = sBackYardLevels[i] };
			});
			Answer<Nothing, BackyardMineShowRewardProto>(MsgType.C2S_SHOW_BACKYARDMINE_REWARD, MsgType.S2C_SHOW_BACKYARDMINE_REWARD, (s, q, r) => r.itemList.AddRange(BackYardStore()));
			// Collecting gives the player what the mines hold and empties them.
			Answer<Nothing, BackyardMineGetRewardProto>(MsgType.C2S_GET_BACKYARDMINE_REWARD, MsgType.S2C_GET_BACKYARDMINE_REWARD, (s, q, r) =>
			{
				r.itemList.AddRange(BackYardStore());
				for (int i = 0; i < sBackYardMines.Length; i++)
				{
					s.Give(MineItem(sBackYardMines[i]), sBackYardStore[i]);
					sBackYardStore[i] = 0;
				}
			});
		}

		private static List<ItemProto> BackYardStore()
		{
			List<ItemProto> items = new List<ItemProto>();
			CountBackYard();
			for (int i = 0; i < sBackYardMines.Length; i++)
			{
				if (sBackYardStore[i] > 0)
				{
					items.Add(Item(MineItem(sBackYardMines[i]), sBackYardStore[i]));
				}
			}
			return items;
		}

		// The soul fixing: the soul level, the nodes of it lit (six to a level) and the next node to
		// light (FixSoulConfig id).
		private static int sSoulLevel = 1;
		private static int sSoulPoint;
		private static int sSoulId = 1;

		// Lighting the next node costs its 10 x id fragments; with the six of a level lit, the next
		// light moves to the next level.
		private static void FixSoulRequests()
		{
			Answer<Nothing, FixSoulResponseProto>(MsgType.C2S_FIX_SOUL, MsgType.S2C_FIX_SOUL, (s, q, r) =>
			{
				Player p = s.Player;
				if (sSoulPoint == 6)
				{
					sSoulLevel++;
					sSoulPoint = 0;
				}
				else if (p.Soul >= 10 * sSoulId)
				{
					p.Soul -= 10 * sSoulId;
					sSoulPoint++;
					sSoulId++;
				}
				else
				{
					r.result = FAILED;
				}
				r.soul = p.Soul;
				r.soulID = sSoulId;
				r.soulLevel = sSoulLevel;
				r.soulPt = sSoulPoint;
			});
		}

		// The cliff mountain: three areas, opened in turn, of three mines each (gold, soul stones,
		// gold; levels 1 to 3) yielding their output every ten minutes begun while held, up to what
		// they hold; the first of each held by the first other player. What the player's mines have
		// yielded waits to be collected.
		private const long CliffTenMinutes = 600000;
		private const long CliffHoldTime = 28800000;
		private static readonly List<List<CliffMountainMineProto>> sCliffAreas = new List<List<CliffMountainMineProto>>();
		private static readonly Dictionary<int, double> sCliffStore = new Dictionary<int, double>();
		private static readonly Dictionary<int, long> sCliffSpansCounted = new Dictionary<int, long>();

		private static void CliffMountainRequests()
		{
			On(MsgType.C2S_ENTER_CLIFFMOUNTAIN, s => s.Send(MsgType.S2C_ENTER_CLIFFMOUNTAIN, BuildCliffMountain()));
			Answer<IntValueProto, OpenCliffMountainResponseProto>(MsgType.C2S_OPEN_CLIFFMOUNTAIN, MsgType.S2C_OPEN_CLIFFMOUNTAIN, (s, q, r) =>
			{
				if (q.value != sCliffAreas.Count || q.value >= 3)
				{
					r.result = FAILED;
					return;
				}
				List<CliffMountainMineProto> mines = new List<CliffMountainMineProto>();
				for (int i = 0; i < 3; i++)
				{
					// A mine of level i + 1 yields its level's HomemineConfig amount each ten minutes.
					CliffMountainMineProto mine = new CliffMountainMineProto { id = q.value * 10 + i + 1, mineType = i == 1 ? 2 : 1, level = i + 1, outputNum = MineYield(i + 1) };
					mine.remainNum = mine.outputNum * (int)(CliffHoldTime / CliffTenMinutes);
					if (i == 0 && s.Player.Opponents.Count > 0)
					{
						mine.opponentInfo = BuildOpponent(s.Player.Opponents[0]);
						mine.ownTime = Player.Now();
						mine.quitTime = mine.ownTime + CliffHoldTime;
					}
					mines.Add(mine);
				}
				sCliffAreas.Add(mines);
				r.detailInfo.AddRange(BuildCliffMountain().mountainDetailInfoList);
			});
			// Taking (1) a free mine holds it; giving it up (2) stores what it yielded and frees it.
			Answer<TakeOrGiveUpRequestProto, TakeOrGiveUpResponseProto>(MsgType.C2S_TAKE_OR_GIVEUP_CLIFFMOUNTAIN, MsgType.S2C_TAKEorGIVEUP_CLIFFMOUNTAIN, (s, q, r) =>
			{
				CliffMountainMineProto mine = q.areaId >= 0 && q.areaId < sCliffAreas.Count ? sCliffAreas[q.areaId].Find(m => m.id == q.mineId) : null;
				bool held = mine != null && mine.opponentInfo != null && mine.opponentInfo.id == s.Player.Id;
				if (mine == null || (q.operatType == 1 && mine.opponentInfo != null) || (q.operatType == 2 && !held) || q.operatType < 1 || q.operatType > 2)
				{
					r.result = FAILED;
					return;
				}
				if (q.operatType == 1)
				{
					mine.opponentInfo = new OpponentProto { id = s.Player.Id, name = s.Player.Name, lv = s.Player.Level, isMale = s.Player.IsMale, battlePower = s.Player.BattlePower, isReal = true };
					mine.ownTime = Player.Now();
					mine.quitTime = mine.ownTime + CliffHoldTime;
					sCliffSpansCounted[mine.id] = 0;
				}
				else
				{
					CliffYield(mine);
					mine.opponentInfo = null;
					mine.quitTime = Player.Now();
				}
				r.newMineInfo = mine;
			});
			// Showing and collecting count what the held mines have yielded so far.
			Answer<Nothing, CliffMountainShowRewardProto>(MsgType.C2S_SHOW_CLIFFMOUNTAIN_REWARD, MsgType.S2C_SHOW_CLIFFMOUNTAIN_REWARD, (s, q, r) => r.items.AddRange(CliffStore(s.Player)));
			Answer<Nothing, CliffMountainGetRewardProto>(MsgType.C2S_GET_CLIFFMOUNTAIN_REWARD, MsgType.S2C_GET_CLIFFMOUNTAIN_REWARD, (s, q, r) =>
			{
				r.items.AddRange(CliffStore(s.Player));
				foreach (KeyValuePair<int, double> item in sCliffStore)
				{
					s.Give(item.Key, item.Value);
				}
				sCliffStore.Clear();
			});
		}

		private static CliffMountainProto BuildCliffMountain()
		{
			CliffMountainProto info = new CliffMountainProto();
			foreach (List<CliffMountainMineProto> area in sCliffAreas)
			{
				CliffMountainDetailInfoProto detail = new CliffMountainDetailInfoProto();
				detail.cliffMountainMineInfoList.AddRange(area);
				info.mountainDetailInfoList.Add(detail);
			}
			return info;
		}

		// A held mine's output for each ten minutes begun since it was taken, not counted yet, moves
		// from what it holds to the store.
		private static void CliffYield(CliffMountainMineProto mine)
		{
			long spans = (Player.Now() - mine.ownTime) / CliffTenMinutes + 1;
			int yield = (int)Math.Min(mine.remainNum, mine.outputNum * (spans - sCliffSpansCounted[mine.id]));
			mine.remainNum -= yield;
			sCliffSpansCounted[mine.id] = spans;
			int item = MineItem(mine.mineType);
			double stored;
			sCliffStore.TryGetValue(item, out stored);
			sCliffStore[item] = stored + yield;
		}

		private static List<ItemProto> CliffStore(Player p)
		{
			foreach (List<CliffMountainMineProto> area in sCliffAreas)
			{
				foreach (CliffMountainMineProto mine in area)
				{
					if (mine.opponentInfo != null && mine.opponentInfo.id == p.Id)
					{
						CliffYield(mine);
					}
				}
			}
			List<ItemProto> items = new List<ItemProto>();
			foreach (KeyValuePair<int, double> item in sCliffStore)
			{
				if (item.Value > 0)
				{
					items.Add(Item(item.Key, item.Value));
				}
			}
			return items;
		}

		// The running time-limit activities: an exchange (ActivityType 5, main id 501) whose one
		// offer gives 1,000 gold for 2 reborn stones, three times; an equipment lottery (below); a
		// flash sale (6, main id 601) of 5 reborn stones for 30 diamonds (60 before), twice for the
		// player, 100 for the server.
		private const int ExchangeMainId = 501;
		private const int ExchangeTimes = 3;
		private static int sExchanged;
		private const int SecKillMainId = 601;
		private const int SecKillPrice = 30;
		private const int SecKillTimes = 2;
		private static int sSecKillBought;
		private static int sSecKillServerRest = 100;
		// An equipment lottery (14, main id 1401, its tab id too) whose pool a refresh turns to the next of
		// its two pools for 20 diamonds; a draw costs 10 of its points, which spending diamonds
		// gathers (Requests.ActivityPages.cs).
		private const int LotteryMainId = 1401;
		private const int LotteryDrawCost = 10;
		private const int LotteryRefreshCost = 20;
		private static readonly int[][] sLotteryPools = { new[] { 50002, 23, 50001 }, new[] { 1, 50003, 50004 } };
		private static int sLotteryPool;
		// A hero draw (15, main id 1501, its tab id too) whose rare prize is retinue 301's
		// fragment: 50 diamonds a draw, 450 for ten, the free draw ready.
		private const int HeroDrawMainId = 1501;

		private static EnterActivityProto BuildActivities()
		{
			EnterActivityProto list = new EnterActivityProto();
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = ExchangeMainId, activityType = 5, activityTitle = "限时兑换", activityIcon = "Activity_Exchange", activityDescription = "转生石换金币" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = LotteryMainId, activityType = 14, activityTitle = "限时抽奖", activityIcon = "Activity_Lottery", activityDescription = "用积分抽取奖池" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = HeroDrawMainId, activityType = 15, activityTitle = "神将降临", activityIcon = "Activity_Hero", activityDescription = "抽取稀有随从" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = SecKillMainId, activityType = 6, activityTitle = "限时秒杀", activityIcon = "Activity_SecKill", activityDescription = "半价转生石" });
			AddRewardActivities(list);
			AddActivityPages(list);
			return list;
		}

		private static void ActivityInfo(Session s, int type, int mainId)
		{
			if (ActivityInfoB(s, type, mainId) || ActivityInfoC(s, type, mainId))
			{
				return;
			}
			if (type == 6 && mainId == SecKillMainId)
			{
				ActivitySeckillProto sale = new ActivitySeckillProto { mainID = SecKillMainId, startTime = "2026-12-01", endTime = "2026-12-31" };
				sale.itemList.Add(new ActivitySeckillItemProto { id = 1, item = Item(50002, 5), price = SecKillPrice, originalPrice = 2 * SecKillPrice, maxNum = SecKillTimes, currentNum = sSecKillBought, serverRestNum = sSecKillServerRest });
				s.Send(MsgType.S2C_ACTIVITY_SECKILL_INFO, sale);
				return;
			}
			if (type == 15 && mainId == HeroDrawMainId)
			{
				ActivityRetinueResponseProto draw = new ActivityRetinueResponseProto { tabID = HeroDrawMainId, startTime = "2026-12-01", endTime = "2026-12-31", singleDrawDiamondCost = 50, nextTenDrawDiamondCost = 450, currentRate = 1, nextRate = 1, currentRateDescription = "", nextRateDescription = "", nextScoreNeeded = 100 };
				draw.rareItem = Item(40301, 1);
				FillHeroDraw(draw);
				s.Send(MsgType.S2C_ACTIVITY_RETINUE_INFO, draw);
				SendHeroDrawRanking(s);
				return;
			}
			if (type == 14 && mainId == LotteryMainId)
			{
				ActivityEquipResponseProto lottery = new ActivityEquipResponseProto { tabID = LotteryMainId, startTime = "2026-12-01", endTime = "2026-12-31", drawCost = LotteryDrawCost, refreshCost = LotteryRefreshCost };
				FillLotteryPoints(s.Player, lottery);
				lottery.itemList.AddRange(LotteryPool());
				s.Send(MsgType.S2C_ACTIVITY_EQUIP_INFO, lottery);
				return;
			}
			if (type != 5 || mainId != ExchangeMainId)
			{
				return;
			}
			ActivityExchangeProto info = new ActivityExchangeProto { mainID = ExchangeMainId, startTime = "2026-12-01", endTime = "2026-12-31" };
			ActivityExchangeItemProto offer = new ActivityExchangeItemProto { id = 1, currentNum = sExchanged, maxNum = ExchangeTimes };
			offer.needItemList.Add(new RewardItemProto { type = s.Player.ItemType(50002), id = 50002, num = 2 });
			offer.reward.Add(new RewardItemProto { type = s.Player.ItemType(1), id = 1, num = 1000 });
			info.itemList.Add(offer);
			s.Send(MsgType.S2C_ACTIVITY_EXCHANGE_INFO, info);
		}

		private static List<ItemProto> LotteryPool()
		{
			List<ItemProto> pool = new List<ItemProto>();
			foreach (int id in sLotteryPools[sLotteryPool])
			{
				pool.Add(Item(id, id == 1 ? 1000 : 5));
			}
			return pool;
		}

		private static void ActivityRequests()
		{
			Answer<IntValueProto, RefreshActivityEquipProto>(MsgType.C2S_REFRESH_ACTIVITY_EQUIP, MsgType.S2C_REFRESH_ACTIVITY_EQUIP, (s, q, r) =>
			{
				if (q.value != LotteryMainId)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, LotteryRefreshCost))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				sLotteryPool = (sLotteryPool + 1) % sLotteryPools.Length;
				r.items.AddRange(LotteryPool());
				SendLotteryPoints(s);
			});
			Answer<IntIntProto, ActivitySeckillBuyResultProto>(MsgType.C2S_ACTIVITY_SECKILL_BUY, MsgType.S2C_ACTIVITY_SECKILL_BUY, (s, q, r) =>
			{
				if (q.intValue1 != SecKillMainId || q.intValue2 != 1 || sSecKillBought >= SecKillTimes || sSecKillServerRest <= 0)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, SecKillPrice))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				sSecKillBought++;
				sSecKillServerRest--;
				s.Give(50002, 5);
				r.reward = new RewardProto();
				r.reward.items.Add(new RewardItemProto { type = s.Player.ItemType(50002), id = 50002, num = 5 });
			});
			Answer<IntIntProto, ActivityExchangeExchangeResultProto>(MsgType.C2S_ACTIVITY_EXCHANGE_EXCHANGE, MsgType.S2C_ACTIVITY_EXCHANGE_EXCHANGE, (s, q, r) =>
			{
				if (q.intValue1 != ExchangeMainId || q.intValue2 != 1 || sExchanged >= ExchangeTimes)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(50002, 2))
				{
					r.result = FAILED;
					return;
				}
				sExchanged++;
				s.Give(1, 1000);
				r.reward = new RewardProto();
				r.reward.items.Add(new RewardItemProto { type = s.Player.ItemType(1), id = 1, num = 1000 });
			});
		}

		private static int RuleLevel(int rule)
		{
			int level;
			return sRuleLevels.TryGetValue(rule, out level) ? level : 1;
		}

		private static int MissingTalents(Player p, int index)
		{
			int missing = 0;
			foreach (int talent in sRuleTalents[index])
			{
				if (!p.Talents.Exists(t => t.Id == talent))
				{
					missing++;
				}
			}
			return missing;
		}

		private static RulesIdProto BuildRule(Player p, int index)
		{
			RulesIdProto rule = new RulesIdProto { rule = sRuleIds[index], level = RuleLevel(sRuleIds[index]) };
			rule.talentIds.AddRange(sRuleTalents[index]);
			foreach (int talent in sRuleTalents[index])
			{
				if (p.Talents.Exists(t => t.Id == talent))
				{
					rule.ownedTalentIds.Add(talent);
				}
			}
			return rule;
		}

		// The rules and realm, the soul fixing and its fragments the enter-game message carries.
		private static void AddRules(Player p, EnterGameCharProto c)
		{
			c.soul = p.Soul;
			c.fixsoul = new FixSoulProto { soulID = sSoulId, soulLevel = sSoulLevel, soulPoint = sSoulPoint };
			c.rules = new RulesProto { realmLevel = sRealmLevel };
			for (int i = 0; i < sRuleIds.Length; i++)
			{
				c.rules.detail.Add(BuildRule(p, i));
			}
		}
	}
}
