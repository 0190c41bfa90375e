// Stand-in for the game's server: the activity pages beside those of Requests.RulesMinesSoul.cs and
// Requests.ActivitiesDrawsMining.cs (announcement, recharge total, reborn target, soul contract,
// new cube, single recharge, the VIP weekly, daily and single-time gifts, the gift-code page), the
// lottery's draw, the black marketeer's refresh and capture, and the soul stones' conversion.
// Prices and tiers follow the client's config tables (Resources/Config/ClientProto, read with the
// m.* contracts as the client's ProtoBase does); where no table names one, the rule is this file's
// own and says so.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The main ids of this file's activities (type * 100 + 1; the announcement 102, since the
		// client keeps 101 for its own sign-in entry).
		private const int AnnounceMainId = 102;
		private const int RechargeMainId = 301;
		private const int ReachRebornMainId = 701;
		private const int ContractMainId = 1101;
		private const int NewCubeMainId = 1201;
		private const int SingleChargeMainId = 1301;
		private const int WeeklyGiftMainId = 1601;
		private const int DailyGiftMainId = 1701;
		private const int OnceGiftMainId = 1801;
		private const int CouponMainId = 1901;
		// Own rules (no table names them): the reborn target's reborn counts and rewards; the
		// recharge pages' rewards (their tiers are RechargeConfig's prices and diamonds); the VIP
		// gifts' rewards (one gift a VipConfig level from 1); the new cube's price, draws and pool,
		// given in turn.
		private static readonly int[] sRebornTargets = { 1, 2 };
		private static readonly int[][] sRebornRewards = { new[] { 2, 100 }, new[] { 50002, 10 } };
		private static readonly HashSet<int> sRebornClaimed = new HashSet<int>();
		private static readonly int[] sRechargeReward = { 50004, 10 };
		private static readonly int[] sVipGiftReward = { 1, 1000 };
		private static readonly Dictionary<int, int> sWeeklyClaimed = new Dictionary<int, int>();
		private static readonly Dictionary<int, int> sDailyClaimed = new Dictionary<int, int>();
		private static readonly HashSet<int> sOnceClaimed = new HashSet<int>();
		private const int NewCubePrice = 30;
		private const int NewCubeDraws = 3;
		private static readonly int[][] sNewCubePool = { new[] { 50004, 3 }, new[] { 22, 1 }, new[] { 1, 2000 } };
		private static int sNewCubeDrawn;
		// The soul contract can be ended this long after signing (the client's own limit).
		private const long ContractMinimumMs = 72L * 3600L * 1000L;
		// The lottery's points (own rule): one a diamond spent; its draws use them up.
		private static int sLotteryPointsUsed;
		private static int sLotteryDrawn;
		// The black marketeer's refresh (own rule: no table names its price): 50 diamonds, new goods
		// in every pot from BlackMarketConfig's rows by their chances.
		private const int BlackMarketRefreshPrice = 50;
		private static int sBlackMarketRefreshes;
		private static int sBlackMarketCaptures;
		private static readonly Random sBlackMarketRandom = new Random();

		private static void ActivityPages()
		{
			ActivityPageRequests();
			LotteryAndBlackMarket();
		}

		// This file's activities after the others in the activity screen's list.
		private static void AddActivityPages(EnterActivityProto list)
		{
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = AnnounceMainId, activityType = 1, activityTitle = "活动公告", activityIcon = "Activity_Announce", activityDescription = "本期活动一览" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = RechargeMainId, activityType = 3, activityTitle = "累计充值", activityIcon = "Activity_Recharge", activityDescription = "累计充值领取奖励" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = ReachRebornMainId, activityType = 7, activityTitle = "转生达人", activityIcon = "Activity_Reborn", activityDescription = "转生领取奖励" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = ContractMainId, activityType = 11, activityTitle = "灵魂契约", activityIcon = "Activity_Contract", activityDescription = "与好友签订契约" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = NewCubeMainId, activityType = 12, activityTitle = "幸运魔方", activityIcon = "Activity_NewCube", activityDescription = "钻石抽取奖励" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = SingleChargeMainId, activityType = 13, activityTitle = "单笔充值", activityIcon = "Activity_SingleCharge", activityDescription = "单笔充值领取奖励" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = WeeklyGiftMainId, activityType = 16, activityTitle = "VIP周礼包", activityIcon = "Activity_VIPWeekly", activityDescription = "每周领取" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = DailyGiftMainId, activityType = 17, activityTitle = "VIP每日礼包", activityIcon = "Activity_VIPDaily", activityDescription = "每日领取" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = OnceGiftMainId, activityType = 18, activityTitle = "VIP专属礼包", activityIcon = "Activity_VIPOnce", activityDescription = "仅可领取一次" });
			list.activityDetailList.Add(new EnterActivityDetailProto { mainID = CouponMainId, activityType = 19, activityTitle = "兑换码", activityIcon = "Activity_Coupon", activityDescription = "输入兑换码领取奖励" });
		}

		// The info page of an activity of this file; false for the others.
		private static bool ActivityInfoC(Session s, int type, int mainId)
		{
			Player p = s.Player;
			if (type == 1 && mainId == AnnounceMainId)
			{
				s.Send(MsgType.S2C_ACTIVITY_ANNOUNCE_INFO, new ActivityAnnounceProto { content = p.Notice });
			}
			else if (type == 3 && mainId == RechargeMainId)
			{
				// Nothing is ever paid here, so no total grows.
				ActivityRechargeProto info = new ActivityRechargeProto { mainID = RechargeMainId };
				foreach (m.RechargeConfig row in Configs.Rows<m.RechargeConfig>("RechargeConfig"))
				{
					ActivityRechargeItemProto item = new ActivityRechargeItemProto { id = row.ID, currentNum = 0, maxNum = row.Price };
					item.reward.Add(RewardRow(p, sRechargeReward));
					info.itemList.Add(item);
				}
				s.Send(MsgType.S2C_ACTIVITY_RECHARGE_INFO, info);
			}
			else if (type == 7 && mainId == ReachRebornMainId)
			{
				ActivityUpgradeProto info = new ActivityUpgradeProto { mainID = ReachRebornMainId };
				for (int i = 0; i < sRebornTargets.Length; i++)
				{
					ActivityUpgradeItemProto item = new ActivityUpgradeItemProto { id = i + 1, currentNum = Math.Min(p.Reborns, sRebornTargets[i]), maxNum = sRebornTargets[i], rewardGotten = sRebornClaimed.Contains(i + 1) };
					item.reward.Add(RewardRow(p, sRebornRewards[i]));
					info.itemList.Add(item);
				}
				s.Send(MsgType.S2C_ACTIVITY_UPGRADE_INFO, info);
			}
			else if (type == 11 && mainId == ContractMainId)
			{
				s.Send(MsgType.S2C_ACTIVITY_CONTRACT_INFO, BuildContract(p));
			}
			else if (type == 12 && mainId == NewCubeMainId)
			{
				ActivityNewCubeProto info = new ActivityNewCubeProto { mainID = NewCubeMainId, cost = NewCubePrice, remainTimes = NewCubeDraws - sNewCubeDrawn };
				foreach (int[] prize in sNewCubePool)
				{
					info.rewardList.Add(Item(prize[0], prize[1]));
				}
				s.Send(MsgType.S2C_ACTIVITY_NEWCUBE_INFO, info);
			}
			else if (type == 13 && mainId == SingleChargeMainId)
			{
				// State 0: no single recharge of that many diamonds has been paid.
				ActivityOnceRechargeProto info = new ActivityOnceRechargeProto { mainID = SingleChargeMainId };
				foreach (m.RechargeConfig row in Configs.Rows<m.RechargeConfig>("RechargeConfig"))
				{
					ActivitySingleChargeItemProto item = new ActivitySingleChargeItemProto { id = row.ID, rechargeNum = row.GetCryStal, state = 0, reward = new RewardProto() };
					item.reward.items.Add(RewardRow(p, sRechargeReward));
					info.singleChargeItemList.Add(item);
				}
				s.Send(MsgType.S2C_ACTIVITY_ONCERECHARGE_INFO, info);
			}
			else if (type == 16 && mainId == WeeklyGiftMainId)
			{
				WeeklyGiftProto info = new WeeklyGiftProto();
				info.gifts.AddRange(VipGifts(p, id => Claimed(sWeeklyClaimed, id, Today() / 7)));
				s.Send(MsgType.S2C_WEEKLYGIFT_SHOW, info);
			}
			else if (type == 17 && mainId == DailyGiftMainId)
			{
				DailyGiftProto info = new DailyGiftProto();
				info.giftList.AddRange(VipGifts(p, id => Claimed(sDailyClaimed, id, Today())));
				s.Send(MsgType.S2C_DAILYGIFT_SHOW, info);
			}
			else if (type == 18 && mainId == OnceGiftMainId)
			{
				OnceGiftProto info = new OnceGiftProto();
				info.gifts.AddRange(VipGifts(p, id => sOnceClaimed.Contains(id)));
				s.Send(MsgType.S2C_ONCEGIFT_SHOW, info);
			}
			else
			{
				return false;
			}
			return true;
		}

		private static bool Claimed(Dictionary<int, int> claimedIn, int id, int period)
		{
			int last;
			return claimedIn.TryGetValue(id, out last) && last == period;
		}

		// One gift a VipConfig level from VIP 1, VIP 0's row granting nothing (its id the level + 1).
		private static List<VipGiftItemProto> VipGifts(Player p, Func<int, bool> claimed)
		{
			List<VipGiftItemProto> gifts = new List<VipGiftItemProto>();
			foreach (m.VipConfig row in Configs.Rows<m.VipConfig>("VipConfig").FindAll(v => v.VipLevel > 0))
			{
				VipGiftItemProto gift = new VipGiftItemProto { id = row.VipLevel + 1, vipLevel = row.VipLevel, claimed = claimed(row.VipLevel + 1) };
				gift.reward.Add(Item(sVipGiftReward[0], sVipGiftReward[1] * (row.VipLevel + 1)));
				gifts.Add(gift);
			}
			return gifts;
		}

		/// <summary>
		/// A VIP gift claimed: its VIP level reached and not claimed in the period yet; its
		/// reward, or null (refused).
		/// </summary>
		private static List<ItemProto> ClaimVipGift(Session s, int id, Func<int, bool> claimed, Action<int> markClaimed)
		{
			VipGiftItemProto gift = VipGifts(s.Player, claimed).Find(g => g.id == id);
			if (gift == null || gift.claimed || s.Player.VipLevel < gift.vipLevel)
			{
				return null;
			}
			markClaimed(id);
			foreach (ItemProto item in gift.reward)
			{
				s.Give(item.id, item.num);
			}
			return gift.reward;
		}

		// The soul contract's partners are the server's other players (the player's Opponents).
		private static ContractPlayerInfoProto ContractPlayer(Player p, int id)
		{
			Player.Opponent o = p.Opponents.Find(x => x.Id == id);
			return o == null ? null : new ContractPlayerInfoProto { id = o.Id, name = o.Name, level = o.Level, battlePower = o.BattlePower };
		}

		private static ActivityContractProto BuildContract(Player p)
		{
			ActivityContractProto contract = new ActivityContractProto { applicant = ContractPlayer(p, p.ContractApplicant), partner = ContractPlayer(p, p.ContractPartner) };
			if (contract.partner != null)
			{
				contract.signTime = p.ContractSignTime;
			}
			return contract;
		}

		private static void ActivityPageRequests()
		{
			// Nothing is ever paid here: the recharge rewards stay refused.
			Answer<IntIntProto, ActivityRechargeGetRewardResultProto>(MsgType.C2S_ACTIVITY_RECHARGE_GET_REWARD, MsgType.S2C_ACTIVITY_RECHARGE_GET_REWARD, (s, q, r) => r.result = FAILED);
			Answer<IntIntProto, ActivityOnceRechargeGetRewardResultProto>(MsgType.C2S_ACTIVITY_ONCERECHARGE_GETREWARD, MsgType.S2C_ACTIVITY_ONCERECHARGE_GETREWARD, (s, q, r) => r.result = FAILED);
			// A reborn target reached and not claimed yet gives its reward.
			Answer<IntIntProto, ActivityUpgradeGetRewardResultProto>(MsgType.C2S_ACTIVITY_UPGRADE_GET_REWARD, MsgType.S2C_ACTIVITY_UPGRADE_GET_REWARD, (s, q, r) =>
			{
				int i = q.intValue2 - 1;
				if (q.intValue1 != ReachRebornMainId || i < 0 || i >= sRebornTargets.Length || sRebornClaimed.Contains(q.intValue2) || s.Player.Reborns < sRebornTargets[i])
				{
					r.result = FAILED;
					return;
				}
				sRebornClaimed.Add(q.intValue2);
				r.reward = GiveReward(s, sRebornRewards[i]);
			});
			// The new cube's next prize for its price, while draws are left.
			Answer<IntValueProto, ActivityNewCubeResponseProto>(MsgType.C2S_ACTIVITY_NEWCUBE_DRAW, MsgType.S2C_ACTIVITY_NEWCUBE_DRAW, (s, q, r) =>
			{
				r.remainTimes = NewCubeDraws - sNewCubeDrawn;
				if (q.value != NewCubeMainId || sNewCubeDrawn >= NewCubeDraws)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, NewCubePrice))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				r.reward = GiveReward(s, sNewCubePool[sNewCubeDrawn % sNewCubePool.Length]);
				sNewCubeDrawn++;
				r.remainTimes = NewCubeDraws - sNewCubeDrawn;
			});
			Answer<IntValueProto, WeeklyGiftResponseProto>(MsgType.C2S_WEEKLYGIFT, MsgType.S2C_WEEKLYGIFT, (s, q, r) =>
			{
				List<ItemProto> reward = ClaimVipGift(s, q.value, id => Claimed(sWeeklyClaimed, id, Today() / 7), id => sWeeklyClaimed[id] = Today() / 7);
				r.result = reward == null ? FAILED : 0;
				r.reward.AddRange(reward ?? new List<ItemProto>());
			});
			Answer<IntValueProto, DailyGiftResponseProto>(MsgType.C2S_DAILYGIFT, MsgType.S2C_DAILYGIFT, (s, q, r) =>
			{
				List<ItemProto> reward = ClaimVipGift(s, q.value, id => Claimed(sDailyClaimed, id, Today()), id => sDailyClaimed[id] = Today());
				r.result = reward == null ? FAILED : 0;
				r.reward.AddRange(reward ?? new List<ItemProto>());
			});
			Answer<IntValueProto, OnceGiftResponseProto>(MsgType.C2S_ONCEGIFT, MsgType.S2C_ONCEGIFT, (s, q, r) =>
			{
				List<ItemProto> reward = ClaimVipGift(s, q.value, id => sOnceClaimed.Contains(id), id => sOnceClaimed.Add(id));
				r.result = reward == null ? FAILED : 0;
				r.reward.AddRange(reward ?? new List<ItemProto>());
			});
			// The soul contract: a look-up of another player (as the reply's partner), an invitation
			// to one (the server's players leave it unanswered), the applicant approved as partner,
			// the contract ended once 72 hours old.
			Answer<IntValueProto, ContractRelationProto>(MsgType.C2S_ACTIVITY_CONTRACT_QUERRY, MsgType.S2C_ACTIVITY_CONTRACT_QUERRY, (s, q, r) =>
			{
				r.contract = new ActivityContractProto { partner = ContractPlayer(s.Player, q.value) };
				r.result = r.contract.partner == null ? FAILED : 0;
			});
			On<IntValueProto>(MsgType.C2S_ACTIVITY_SIGN_APPLY, (s, q) =>
			{
				bool known = ContractPlayer(s.Player, q.value) != null;
				s.Send(MsgType.S2C_ACTIVITY_SIGN_APPLY, Int(known && s.Player.ContractPartner == 0 ? 0 : FAILED));
			});
			Answer<IntValueProto, ContractRelationProto>(MsgType.C2S_ACTIVITY_CONTRACT_APPROVE, MsgType.S2C_ACTIVITY_CONTRACT_APPROVE, (s, q, r) =>
			{
				Player p = s.Player;
				if (p.ContractPartner != 0 || q.value != p.ContractApplicant || ContractPlayer(p, q.value) == null)
				{
					r.result = FAILED;
				}
				else
				{
					p.ContractPartner = q.value;
					p.ContractApplicant = 0;
					p.ContractSignTime = Player.Now();
				}
				r.contract = BuildContract(p);
			});
			Answer<Nothing, ContractRelationProto>(MsgType.C2S_ACTIVITY_CONTRACT_CANCEL, MsgType.S2C_ACTIVITY_CONTRACT_CANCEL, (s, q, r) =>
			{
				Player p = s.Player;
				if (p.ContractPartner == 0 || Player.Now() - p.ContractSignTime < ContractMinimumMs)
				{
					r.result = FAILED;
				}
				else
				{
					p.ContractPartner = 0;
					p.ContractSignTime = 0;
				}
				r.contract = BuildContract(p);
			});
			// A fragment of one retinue's soul stone for one of another's (own rule: one for one, as
			// the client's pop-up counts them); the target one of EntourageConfig's fragments.
			Answer<SoulConvertRequestProto, SoulConvertResponseProto>(MsgType.C2S_SOUL_CONVERT, MsgType.S2C_SOUL_CONVERT, (s, q, r) =>
			{
				Player p = s.Player;
				List<m.EntourageConfig> retinues = Configs.Rows<m.EntourageConfig>("EntourageConfig");
				if (!retinues.Exists(e => e.RelatedCrackNumID == q.targetSoulId) || !retinues.Exists(e => e.RelatedCrackNumID == q.sourceSoulId) || q.sourceSoulId == q.targetSoulId || q.convertNum <= 0 || !s.Spend(q.sourceSoulId, q.convertNum))
				{
					r.result = FAILED;
					return;
				}
				s.Give(q.targetSoulId, q.convertNum);
				r.sourceSoulId = q.sourceSoulId;
				r.sourceFregmentNum = (int)p.Count(q.sourceSoulId);
				r.targetSoulId = q.targetSoulId;
				r.targetFregmentNum = (int)p.Count(q.targetSoulId);
				r.convertNum = q.convertNum;
			});
		}

		// ---- the lottery's points, the black marketeer ----

		private static int LotteryPointsTotal(Player p)
		{
			return (int)p.DiamondsSpent;
		}

		private static void FillLotteryPoints(Player p, ActivityEquipResponseProto lottery)
		{
			lottery.specialItemTotalNum = LotteryPointsTotal(p);
			lottery.specialItemNum = LotteryPointsTotal(p) - sLotteryPointsUsed;
		}

		// The points held and gathered, to the open lottery page.
		private static void SendLotteryPoints(Session s)
		{
			s.Send(MsgType.S2C_ACTIVITY_EQUIP_SPECIAL_TOTAL, new ActivitySpecialItemChangeProto { num = LotteryPointsTotal(s.Player) });
			s.Send(MsgType.S2C_ACTIVITY_EQUIP_SPECIAL, new ActivitySpecialItemChangeProto { num = LotteryPointsTotal(s.Player) - sLotteryPointsUsed });
		}

		// The goods of a pot drawn from BlackMarketConfig's rows ("type:item:num") by their chances.
		private static void DrawPot(Player.Pot pot, List<m.BlackMarketConfig> rows)
		{
			int total = 0;
			rows.ForEach(row => total += row.ProbabilityPercentage);
			int roll = sBlackMarketRandom.Next(Math.Max(1, total));
			foreach (m.BlackMarketConfig row in rows)
			{
				roll -= row.ProbabilityPercentage;
				if (roll < 0)
				{
					string[] parts = row.Item.Split(':');
					pot.ItemId = int.Parse(parts[1]);
					pot.Num = double.Parse(parts[2]);
					break;
				}
			}
			pot.Hit = false;
		}

		private static void LotteryAndBlackMarket()
		{
			// A draw (1 or 10) takes the lottery's draw cost in points a draw, and gives the pool's
			// goods in turn.
			Answer<IntIntProto, DrawActivityEquipResponseProto>(MsgType.C2S_DRAW_ACTIVITY_EQUIP, MsgType.S2C_DRAW_ACTIVITY_EQUIP, (s, q, r) =>
			{
				Player p = s.Player;
				int cost = LotteryDrawCost * q.intValue2;
				if (q.intValue1 != LotteryMainId || (q.intValue2 != 1 && q.intValue2 != 10) || LotteryPointsTotal(p) - sLotteryPointsUsed < cost)
				{
					r.result = FAILED;
					return;
				}
				sLotteryPointsUsed += cost;
				List<ItemProto> pool = LotteryPool();
				r.itemList = new RewardProto();
				for (int i = 0; i < q.intValue2; i++)
				{
					ItemProto prize = pool[sLotteryDrawn % pool.Count];
					sLotteryDrawn++;
					s.Give(prize.id, prize.num);
					r.itemList.items.Add(new RewardItemProto { type = prize.type, id = prize.id, num = prize.num });
				}
				SendLotteryPoints(s);
			});
			// The refresh: its price, new goods in every pot (the marketeer's too, open again).
			Answer<Nothing, RefreshBlackMarketResponseProto>(MsgType.C2S_REFRESH_BLACKMARKET, MsgType.S2C_REFRESH_BLACKMARKET, (s, q, r) =>
			{
				Player p = s.Player;
				if (!s.Spend(2, BlackMarketRefreshPrice))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				List<m.BlackMarketConfig> rows = Configs.Rows<m.BlackMarketConfig>("BlackMarketConfig");
				foreach (Player.Pot pot in p.Pots)
				{
					DrawPot(pot, rows);
				}
				if (p.NpcPot != null)
				{
					p.NpcPot.Hit = false;
				}
				sBlackMarketRefreshes++;
				r.blackMarket = BuildBlackMarket(p);
			});
			// The marketeer's own pot, for its price, once until a refresh.
			Answer<IntValueProto, CapturePotResponseProto>(MsgType.C2S_CAPTURE_POT, MsgType.S2C_CAPTURE_POT, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Pot pot = p.NpcPot;
				if (pot == null || pot.Id != q.value || pot.Hit)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, pot.Price))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				pot.Hit = true;
				sBlackMarketCaptures++;
				s.Give(pot.ItemId, pot.Num);
				r.showCaptureId = pot.Id;
				r.blackMarket = BuildBlackMarket(p);
				r.reward.Add(Item(pot.ItemId, pot.Num));
			});
		}
	}
}
