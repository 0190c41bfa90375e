// Stand-in for the game's server: the main screen's smaller screens (gift codes, the wish well,
// the gamble, the black marketeer).
using System;
using System.Collections.Generic;
using System.Linq;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// ErrorCodeConfig's row for a gift code that is unknown or already used.
		const int BAD_COUPON = 20;

		private static void SmallScreens()
		{
			GambleAndBlackMarket();
			Answer<IntValuesProto, StoneComposeProto>(MsgType.C2S_COMPOSE_STONE, MsgType.S2C_COMPOSE_STONE, (s, q, r) =>
			{
				Player p = s.Player;
				List<Player.Stone> used = p.Stones.FindAll(stone => q.values.Contains(stone.Id));
				if (used.Count != 3 || q.values.Count != 3)
				{
					r.result = FAILED;
					return;
				}
				Player.Stone made = new Player.Stone { Id = p.Stones.Max(stone => stone.Id) + 1, StoneId = used[0].StoneId + 1, Level = used[0].Level + 1 };
				p.Stones.RemoveAll(used.Contains);
				p.Stones.Add(made);
				r.newStone = BuildStone(made);
			});
			// An exploration takes a turn and gives CaveStep progress; reaching 100 opens the next
			// level and finds its item (Requests.MiningRules.cs), which must be collected before
			// exploring on.
			Answer<Nothing, MysteryCaveResponseProto>(MsgType.C2S_MYSTERYCAVE, MsgType.S2C_MYSTERYCAVE, (s, q, r) =>
			{
				Player p = s.Player;
				if (p.CaveTurnsUsed >= p.CaveTurns || p.CaveItemFound)
				{
					r.result = FAILED;
					return;
				}
				p.CaveTurnsUsed++;
				p.CaveProgress += p.CaveStep;
				if (p.CaveProgress >= 100)
				{
					p.CaveProgress -= 100;
					p.CaveLevel++;
					p.CaveItem = CaveFind(p.CaveLevel);
					p.CaveItemFound = p.CaveItem != null;
				}
				r.increaseValue = p.CaveStep;
				r.mysteryCaveInfo = BuildCave(p);
			});
			Answer<Nothing, GetItemProto>(MsgType.C2S_MYSTERYCAVE_GETITEM, MsgType.S2C_MYSTERYCAVE_GETITEM, (s, q, r) =>
			{
				Player p = s.Player;
				if (!p.CaveItemFound)
				{
					r.result = FAILED;
					return;
				}
				p.CaveItemFound = false;
				s.Give(p.CaveItem.ItemId, p.CaveItem.Num);
				r.itemId = p.CaveItem.ItemId;
				r.itemtype = p.ItemType(p.CaveItem.ItemId);
				r.itemnum = (int)p.CaveItem.Num;
				r.advanceExp = p.CaveProgress;
				r.curLevel = p.CaveLevel;
				r.dayRemain = 1;
				r.turnRemain = p.CaveTurns - p.CaveTurnsUsed;
			});
			// A gift code gives its rewards once.
			Answer<StringValueProto, CouponRewardProto>(MsgType.C2S_COUPON_GET_REWARD, MsgType.S2C_COUPON_REWARD, (s, q, r) =>
			{
				Player p = s.Player;
				Dictionary<int, double> rewards;
				if (!p.Coupons.TryGetValue(q.value, out rewards) || p.UsedCoupons.Contains(q.value))
				{
					r.result = BAD_COUPON;
					return;
				}
				p.UsedCoupons.Add(q.value);
				r.reward = new RewardProto();
				foreach (KeyValuePair<int, double> item in rewards)
				{
					s.Give(item.Key, item.Value);
					r.reward.items.Add(new RewardItemProto { type = p.ItemType(item.Key), id = item.Key, num = item.Value });
				}
			});
			// The wish list: the stones ranked by the whole server's wishes, most first.
			Answer<Nothing, WishRankProto>(MsgType.C2S_WISH_RANK, MsgType.S2C_WISH_RANK, (s, q, r) =>
			{
				Player p = s.Player;
				foreach (KeyValuePair<int, int> rank in WishRanks(p))
				{
					int mine;
					p.MyWishes.TryGetValue(rank.Key, out mine);
					r.detail.Add(new WishRankDetailProto { rank = rank.Value, itemId = rank.Key, itemNum = p.WishTotals[rank.Key], myNum = mine });
				}
			});
			// A wish costs the diamonds of WishPrices for the wishes made and gives StonesPerWish of
			// the stone; the answer carries the new counts and every stone's new place.
			Answer<IntValueProto, WishResponseProto>(MsgType.C2S_WISH_ITEM, MsgType.S2C_WISH_ITEM, (s, q, r) =>
			{
				Player p = s.Player;
				r.itemId = q.value;
				if (!p.WishTotals.ContainsKey(q.value) || p.WishPrices.Count == 0)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, p.WishPrices[Math.Min(p.WishTimes, p.WishPrices.Count - 1)]))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				p.WishTimes++;
				p.WishTotals[q.value]++;
				int mine;
				p.MyWishes.TryGetValue(q.value, out mine);
				p.MyWishes[q.value] = mine + 1;
				s.Give(q.value, p.StonesPerWish);
				r.itemTimes = mine + 1;
				r.chargeTimes = p.WishTimes;
				r.itemTotalTimes = p.WishTotals[q.value];
				foreach (KeyValuePair<int, int> rank in WishRanks(p))
				{
					r.newItemRank.Add(new IntIntProto { intValue1 = rank.Key, intValue2 = rank.Value });
				}
			});
		}

		private static void GambleAndBlackMarket()
		{
			// A gamble costs GambleGold gold, gives GambleOre ore (21) and opens the next master. The
			// one-key gamble (the request's isTen, for the VIP levels VipConfig's OneBtnGambleStone
			// names) gambles OneKeyGambles times, as long as the gold lasts.
			Answer<BoolValueProto, GambleStoneResponseProto>(MsgType.C2S_GAMBLE_STONE, MsgType.S2C_GAMBLE_STONE, (s, q, r) =>
			{
				Player p = s.Player;
				if (q.value && !VipRow(p).OneBtnGambleStone)
				{
					r.result = FAILED;
					return;
				}
				for (int i = 0; i < (q.value ? OneKeyGambles : 1) && p.Gold >= p.GambleGold; i++)
				{
					s.Spend(1, p.GambleGold);
					s.Give(21, p.GambleOre);
					p.GambleMasters = Math.Min(5, p.GambleMasters + 1);
					r.rewards.Add(new GambleStoneRewardProto { mysteryStoneOreItem = new ItemProto { id = 21, num = p.GambleOre, type = p.ItemType(21) } });
					r.masterInfoList.Add(BuildGambleStone(p));
				}
				if (r.rewards.Count == 0)
				{
					r.result = NO_GOLD;
				}
			});
			// Smashing a pot gives what it holds: the day's n-th smash costs BlackMarketCostConfig's
			// row n (its diamonds, from its VIP level); no row, no smash.
			Answer<IntValueProto, HitPotResponseProto>(MsgType.C2S_HIT_POT, MsgType.S2C_HIT_POT, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Pot pot = p.Pots.Find(x => x.Id == q.value);
				m.BlackMarketCostConfig cost = Configs.Rows<m.BlackMarketCostConfig>("BlackMarketCostConfig").Find(c => c.ConsumeTimes == p.PotHits + 1);
				if (pot == null || pot.Hit || cost == null || p.VipLevel < cost.VIPlevel)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, cost.Consume))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				p.PotHits++;
				pot.Hit = true;
				s.Give(pot.ItemId, pot.Num);
				r.showPlayerHitId = pot.Id;
				r.npcPotID = p.NpcPot == null ? 0 : p.NpcPot.Id;
				r.blackMarket = BuildBlackMarket(p);
				r.reward.Add(new ItemProto { id = pot.ItemId, num = pot.Num, type = p.ItemType(pot.ItemId) });
			});
		}

		private static MysteryCaveProto BuildCave(Player p)
		{
			// The tools' three days run from the first time the cave is shown.
			if (p.CaveStart == 0)
			{
				p.CaveStart = Player.Now();
			}
			MysteryCaveProto cave = new MysteryCaveProto { curLevel = p.CaveLevel, advanceExp = p.CaveProgress, turnRemain = p.CaveTurns - p.CaveTurnsUsed, dayRemain = 1, countDown = p.CaveStart };
			AddCaveTools(cave);
			if (p.CaveItemFound)
			{
				cave.items.Add(new ItemProto { id = p.CaveItem.ItemId, num = p.CaveItem.Num, type = p.ItemType(p.CaveItem.ItemId) });
			}
			return cave;
		}

		private static MysteryStoneInfoProto BuildStone(Player.Stone stone)
		{
			return new MysteryStoneInfoProto { id = stone.Id, stoneId = stone.StoneId, level = stone.Level, num = 1, isInLay = stone.InLay };
		}

		private static GambleStoneProto BuildGambleStone(Player p)
		{
			GambleStoneProto gamble = new GambleStoneProto();
			for (int id = 1; id <= 5; id++)
			{
				gamble.gsMaster.Add(new GambleStoneMasterProto { id = id, isUnlock = id <= p.GambleMasters });
			}
			return gamble;
		}

		private static BlackMarketProto BuildBlackMarket(Player p)
		{
			BlackMarketProto market = new BlackMarketProto { hitNum = p.PotHits, npcPotID = p.NpcPot == null ? 0 : p.NpcPot.Id, captureNum = sBlackMarketCaptures, refreshNum = sBlackMarketRefreshes, refreshPrice = BlackMarketRefreshPrice };
			foreach (Player.Pot pot in p.Pots)
			{
				market.potList.Add(BuildPot(p, pot));
			}
			if (p.NpcPot != null)
			{
				market.npcPot = BuildPot(p, p.NpcPot);
			}
			return market;
		}

		private static BlackMarketPotProto BuildPot(Player p, Player.Pot pot)
		{
			return new BlackMarketPotProto { id = pot.Id, item = new ItemProto { id = pot.ItemId, num = pot.Num, type = p.ItemType(pot.ItemId) }, price = pot.Price, isHit = pot.Hit };
		}

		// Each wished-for stone and its place (1 the most wished; ties by id).
		private static List<KeyValuePair<int, int>> WishRanks(Player p)
		{
			List<int> order = p.WishTotals.Keys.OrderByDescending(id => p.WishTotals[id]).ThenBy(id => id).ToList();
			List<KeyValuePair<int, int>> ranks = new List<KeyValuePair<int, int>>();
			for (int i = 0; i < order.Count; i++)
			{
				ranks.Add(new KeyValuePair<int, int>(order[i], i + 1));
			}
			return ranks;
		}
	}
}
