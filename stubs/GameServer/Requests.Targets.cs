// Stand-in for the game's server: the seven-day targets with their store, and the ages' targets
// that follow them. No config table of the client names these targets, their rewards, the store's
// offers or the ages, so the rules here are the server's own: the player is on day Player.Day of
// the game (1 the day the character is made); the seven-day targets run days 1 to 7, each day
// asking for a level (5 a day) and a battle power (500 a day), and offering one good in the store;
// from day 8 on an age of seven days follows another, with its peak, personal and server targets.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		const int SEVEN_DAYS = 7;
		const int AGE_DAYS = 7;
		// Day d's targets: id d * 100 + 1 asks for level 5 * d and gives 50 * d diamonds, id d * 100
		// + 2 asks for battle power 500 * d and gives 1000 * d gold.
		const int TARGET_LEVEL_A_DAY = 5;
		const int TARGET_POWER_A_DAY = 500;
		// Day d's offer in the store: the good of sStoreGoods[d - 1], for 100 diamonds (200 before
		// the discount), twice at most.
		private static readonly int[][] sStoreGoods = { new[] { 50002, 5 }, new[] { 50005, 1 }, new[] { 50001, 10 }, new[] { 50004, 10 }, new[] { 22, 5 }, new[] { 50006, 3 }, new[] { 23, 10 } };
		const int STORE_PRICE = 100;
		const int STORE_ORIGINAL_PRICE = 200;
		const int STORE_MAX = 2;
		private static readonly HashSet<int> sSevenDayClaimed = new HashSet<int>();
		private static readonly Dictionary<int, int> sStoreBought = new Dictionary<int, int>();
		// An age's targets (type, id): the peak one (1) goes to the first of the server to reach its
		// level; the personal ones (2) ask for a level; the server ones (3) for the battle power of
		// the server's players together (this player and the others it knows). Each with its reward.
		private static readonly int[] sPeakLevels = { 10 };
		private static readonly int[][] sPeakRewards = { new[] { 2, 200 } };
		private static readonly int[] sAgeLevels = { 5, 10 };
		private static readonly int[][] sAgeRewards = { new[] { 2, 100 }, new[] { 50002, 5 } };
		private static readonly double[] sServerPowers = { 5000, 10000 };
		private static readonly int[][] sServerRewards = { new[] { 1, 3000 }, new[] { 50002, 3 } };
		private static readonly HashSet<string> sAgeClaimed = new HashSet<string>();

		private static void Targets()
		{
			// The store first (the screen keeps it), then the targets, which open the screen.
			On(MsgType.C2S_SEVENDAYSTARGET_GET_INFO, s =>
			{
				Player p = s.Player;
				SevenDaysStoreInfoProto store = new SevenDaysStoreInfoProto();
				for (int day = 1; day <= SEVEN_DAYS; day++)
				{
					int bought;
					sStoreBought.TryGetValue(day, out bought);
					int[] good = sStoreGoods[day - 1];
					store.items.Add(new SevenDaysStoreItemProto { day = day, itemId = good[0], item = Item(good[0], good[1]), price = STORE_PRICE, originalPrice = STORE_ORIGINAL_PRICE, maxNum = STORE_MAX, currentNum = bought });
				}
				s.Send(MsgType.S2C_SEVENDAYSSTORE_GET_INFO, store);
				SevenDaysInfoProto info = new SevenDaysInfoProto();
				for (int day = 1; day <= SEVEN_DAYS; day++)
				{
					for (int no = 1; no <= 2; no++)
					{
						info.items.Add(SevenDayTarget(p, day * 100 + no));
					}
				}
				s.Send(MsgType.S2C_SEVENDAYSTARGET_GET_INFO, info);
			});
			// A target of a day reached so far, done and not claimed yet gives its reward.
			Answer<IntValueProto, SevenDaysGetRewardProto>(MsgType.C2S_SEVENDAYSTARGET_GET_REWARD, MsgType.S2C_SEVENDAYSTARGET_GET_REWARD, (s, q, r) =>
			{
				int day = q.value / 100;
				int no = q.value % 100;
				if (day < 1 || day > Math.Min(s.Player.Day, SEVEN_DAYS) || no < 1 || no > 2 || sSevenDayClaimed.Contains(q.value))
				{
					r.result = FAILED;
					return;
				}
				SevenDaysTargetItemProto target = SevenDayTarget(s.Player, q.value);
				if (target.currentNum < target.maxNum)
				{
					r.result = FAILED;
					return;
				}
				sSevenDayClaimed.Add(q.value);
				r.reward = GiveReward(s, SevenDayReward(day, no));
			});
			// A day's offer (day, item), of a day reached so far and not sold out, for its diamonds.
			Answer<IntIntProto, SevenDaysStoreBuyResultProto>(MsgType.C2S_SEVENDAYSSTORE_BUY, MsgType.S2C_SEVENDAYSSTORE_BUY, (s, q, r) =>
			{
				int day = q.intValue1;
				r.day = day;
				r.itemId = q.intValue2;
				int bought;
				sStoreBought.TryGetValue(day, out bought);
				if (day < 1 || day > Math.Min(s.Player.Day, SEVEN_DAYS) || sStoreGoods[day - 1][0] != q.intValue2 || bought >= STORE_MAX)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, STORE_PRICE))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				sStoreBought[day] = bought + 1;
				int[] good = sStoreGoods[day - 1];
				s.Give(good[0], good[1]);
				r.item = Item(good[0], good[1]);
			});
			// The age's three lists, which open its screen.
			On(MsgType.C2S_TIMESTARGET_GET_INFO, s =>
			{
				TimesTargetInfoProto info = new TimesTargetInfoProto();
				for (int type = 1; type <= 3; type++)
				{
					for (int id = 1; id <= AgeTargetCount(type); id++)
					{
						TimesTargetItemProto item = AgeTarget(s.Player, type, id);
						(type == 1 ? info.peakItems : type == 2 ? info.personalItems : info.serverItems).Add(item);
					}
				}
				s.Send(MsgType.S2C_TIMESTARGET_GET_INFO, info);
			});
			// An age target (type, id) reached and not claimed yet gives its reward.
			Answer<IntIntProto, TimesGetRewardProto>(MsgType.C2S_TIMESTARGET_GET_REWARD, MsgType.S2C_TIMESTARGET_GET_REWARD, (s, q, r) =>
			{
				r.type = q.intValue1;
				r.id = q.intValue2;
				string key = q.intValue1 + ":" + q.intValue2;
				if (q.intValue1 < 1 || q.intValue1 > 3 || q.intValue2 < 1 || q.intValue2 > AgeTargetCount(q.intValue1) || sAgeClaimed.Contains(key) || !AgeTarget(s.Player, q.intValue1, q.intValue2).achieved)
				{
					r.result = FAILED;
					return;
				}
				sAgeClaimed.Add(key);
				r.reward = GiveReward(s, AgeReward(q.intValue1, q.intValue2));
			});
		}

		/// <summary>
		/// At entering the game: the day of the seven-day targets, and once they are over the age
		/// the player is in.
		/// </summary>
		private static void SendTargetDays(Session s)
		{
			int day = s.Player.Day;
			s.Send(MsgType.S2C_SEVENDAYSTARGET_DAY, new SevenDaysTargetDayProto { day = day, finishDay = SEVEN_DAYS, rewardDay = SEVEN_DAYS });
			if (day > SEVEN_DAYS)
			{
				int age = (day - SEVEN_DAYS - 1) / AGE_DAYS + 1;
				int left = AGE_DAYS - (day - SEVEN_DAYS - 1) % AGE_DAYS;
				s.Send(MsgType.S2C_TIMESTARGET_ID, new TimesInfoProto { id = age, name = "第" + age + "纪元", tab = "", desc = "巅峰、个人、全服三类目标，纪元结束前领取奖励", leftDay = left, rate1 = 1, rate2 = 1, rate3 = 1 });
			}
		}

		private static SevenDaysTargetItemProto SevenDayTarget(Player p, int id)
		{
			int day = id / 100;
			int no = id % 100;
			SevenDaysTargetItemProto target = new SevenDaysTargetItemProto { id = id, day = day, rewardGotten = sSevenDayClaimed.Contains(id) };
			if (no == 1)
			{
				target.description = "等级达到" + TARGET_LEVEL_A_DAY * day + "级";
				target.currentNum = p.Level;
				target.maxNum = TARGET_LEVEL_A_DAY * day;
			}
			else
			{
				target.description = "战斗力达到" + TARGET_POWER_A_DAY * day;
				target.currentNum = Math.Floor(p.BattlePower);
				target.maxNum = TARGET_POWER_A_DAY * day;
			}
			int[] reward = SevenDayReward(day, no);
			target.reward.Add(Item(reward[0], reward[1]));
			return target;
		}

		private static int[] SevenDayReward(int day, int no)
		{
			return no == 1 ? new[] { 2, 50 * day } : new[] { 1, 1000 * day };
		}

		private static int AgeTargetCount(int type)
		{
			return type == 1 ? sPeakLevels.Length : type == 2 ? sAgeLevels.Length : sServerPowers.Length;
		}

		private static TimesTargetItemProto AgeTarget(Player p, int type, int id)
		{
			TimesTargetItemProto item = new TimesTargetItemProto { id = id, type = type, peakName = "", rewardItem = new RewardProto() };
			if (type == 1)
			{
				item.description = "全服率先达到" + sPeakLevels[id - 1] + "级";
				item.currentNum = p.Level;
				item.maxNum = sPeakLevels[id - 1];
			}
			else if (type == 2)
			{
				item.description = "等级达到" + sAgeLevels[id - 1] + "级";
				item.currentNum = p.Level;
				item.maxNum = sAgeLevels[id - 1];
			}
			else
			{
				double power = p.BattlePower;
				p.Opponents.ForEach(o => power += o.BattlePower);
				item.description = "全服战斗力合计达到" + sServerPowers[id - 1];
				item.currentNum = Math.Floor(power);
				item.maxNum = sServerPowers[id - 1];
			}
			item.achieved = item.currentNum >= item.maxNum;
			item.gotten = sAgeClaimed.Contains(type + ":" + id);
			// The player is the first to reach a peak he has reached: it is his.
			if (type == 1 && item.achieved)
			{
				item.peakId = p.Id;
				item.peakName = p.Name;
			}
			item.rewardItem.items.Add(RewardRow(p, AgeReward(type, id)));
			return item;
		}

		private static int[] AgeReward(int type, int id)
		{
			return (type == 1 ? sPeakRewards : type == 2 ? sAgeRewards : sServerRewards)[id - 1];
		}
	}
}
