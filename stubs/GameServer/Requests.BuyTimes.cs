// Stand-in for the game's server: buying tries (BUY_TIMES) by the client's configs. The n-th buy of
// a day of a kind costs ConsumeConfig's price of that kind for n (the mine reset's for its resets
// and buys so far plus one, the first free, as MiningPanel reads it), up to VipConfig's buys a day
// of the player's VIP level. A bought try is one more try of the day: the client counts the tries
// left as its login totalTimes (5) less battleTimes, so the answers send the tries used less those
// bought, and the fights' starts allow 5 plus those bought.
// Its own rules, where nothing in the client names one: the price of the grand secret place's and
// the rules' buys (no ConsumeConfig column) is player.json's buyTimesPrices; a stamina buy gives
// player.json's staminaPerBuy, a reborn stone buy its rebornStonesPerBuy (the 50 the offer names).
using System;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The challenge ids (ChallengeInfoProto.id) of the arena and the mine's resets.
		const int ARENA = 2;
		const int MINE = 6;
		// The mine's resets paid with a reset ticket (the others used a bought reset).
		private static int sMineTicketResets;

		/// <summary>
		/// The tries of a kind used today (the mine's: its resets).
		/// </summary>
		private static int Used(Player p, int id)
		{
			switch (id)
			{
				case 1: return p.BossBattleTimes;
				case ARENA: return p.ArenaBattleTimes;
				case MINE: return p.MineResets;
			}
			return TimesUsed(id);
		}

		private static int Bought(Player p, int id)
		{
			int bought;
			p.BuyTimes.TryGetValue(id, out bought);
			return bought;
		}

		/// <summary>
		/// The battleTimes the client reads for a kind: of the fights with 5 tries a day, those used
		/// less those bought; of the others (stamina, mine resets, reborn stones, rules), those used.
		/// </summary>
		private static int TriesShown(Player p, int id)
		{
			switch (id)
			{
				case ARENA:
				case SECRET_PLACE:
				case LADDER:
				case GOBLIN:
				case GRAND_SECRET:
					return Used(p, id) - Bought(p, id);
			}
			return Used(p, id);
		}

		/// <summary>
		/// The diamonds the next buy of a kind costs, and how many buys a day the VIP level allows.
		/// </summary>
		private static int BuyPrice(Player p, int id, out int limit)
		{
			int bought = Bought(p, id);
			m.ConsumeConfig price = Consume(bought + 1);
			m.VipConfig vip = Configs.Rows<m.VipConfig>("VipConfig").Find(v => v.VipLevel == p.VipLevel);
			int own = p.BuyTimesPrices.Count == 0 ? 0 : p.BuyTimesPrices[Math.Min(bought, p.BuyTimesPrices.Count - 1)];
			limit = int.MaxValue;
			switch (id)
			{
				case 1:
					limit = vip == null ? 0 : vip.BuyStaminaTimes;
					return price.BuyStaminaConsume;
				case ARENA:
					limit = vip == null ? 0 : vip.BuyArenaTimes;
					return price.ArenaConsume;
				case SECRET_PLACE:
					limit = vip == null ? 0 : vip.BuySecretPlaceTimes;
					return price.SecretPlaceConsume;
				case LADDER:
					return price.LadderConsume;
				case GOBLIN:
					limit = vip == null ? 0 : vip.BuyGoblinsTreasuresTimes;
					return price.GoblinsTreasuresConsume;
				case MINE:
					limit = vip == null ? 0 : vip.BuyMineTimes;
					return p.MineResets + bought == 0 ? 0 : Consume(p.MineResets + bought + 1).MineConsume;
				case GRAND_SECRET:
					limit = vip == null ? 0 : vip.BuyGrandSecretTimes;
					return own;
				case 10:
					limit = vip == null ? 0 : vip.BuyRebornStoneTimes;
					return price.RebornStoneConsume;
			}
			return own;
		}

		private static void BuyTimes(Session s, IntValueProto q, BuyTimesResponseProto r)
		{
			Player p = s.Player;
			int limit;
			int price = BuyPrice(p, q.value, out limit);
			r.type = q.value;
			r.buyTimes = Bought(p, q.value);
			r.battleTimes = TriesShown(p, q.value);
			if (r.buyTimes >= limit)
			{
				r.result = FAILED;
				return;
			}
			if (!s.Spend(2, price))
			{
				r.result = NO_DIAMONDS;
				return;
			}
			p.BuyTimes[q.value] = r.buyTimes = r.buyTimes + 1;
			r.battleTimes = TriesShown(p, q.value);
			if (q.value == 1)
			{
				p.Stamina += p.StaminaPerBuy;
				SendStamina(s);
			}
			else if (q.value == 10)
			{
				s.Give(50002, p.RebornStonesPerBuy);
			}
		}
	}
}
