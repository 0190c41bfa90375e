// Stand-in for the game's server: the player's own requests (talents, buying times, the secret store).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The secret store's price currencies by cost type (SecretShopItemProp's icons): diamonds,
		// equipment rank stones, retinue rank stones, (arena and ladder tokens: Pay), soul stones,
		// death coins.
		private static readonly int[] sCostItems = { 0, 2, 50001, 50003, 0, 0, 23, 26 };

		private static void PlayerRequests()
		{
			// Learning the next talent (the first of TalentIds the page lacks) costs the points of
			// TalentCreateCosts for the talents owned.
			Answer<Nothing, TalentCreateResponseProto>(MsgType.C2S_TALENT_CREATE, MsgType.S2C_TALENT_CREATE, (s, q, r) =>
			{
				Player p = s.Player;
				int owned = p.Talents.Count;
				r.tabId = p.TalentTab;
				if (owned >= p.TalentIds.Count || owned >= p.TalentCreateCosts.Count || p.TalentPoints < p.TalentCreateCosts[owned])
				{
					r.result = FAILED;
					return;
				}
				p.TalentPoints -= p.TalentCreateCosts[owned];
				Player.Talent talent = new Player.Talent { Id = p.TalentIds.Find(id => !p.Talents.Exists(t => t.Id == id)) };
				p.Talents.Add(talent);
				r.id = talent.Id;
				r.recentTalentPt = p.TalentPoints;
			});
			// Raising a talent from level L costs L points a level (TalentLevelConfig); a raise the
			// points can't pay is refused.
			Answer<IntIntProto, TalentLevelupResponseProto>(MsgType.C2S_TALENT_LEVELUP, MsgType.S2C_TATLENT_LEVELUP, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Talent talent = p.Talents.Find(t => t.Id == q.intValue1);
				r.tabId = p.TalentTab;
				r.id = q.intValue1;
				int times = Math.Max(1, q.intValue2);
				if (talent == null || p.TalentPoints < times * talent.Level + times * (times - 1) / 2)
				{
					r.result = FAILED;
					r.level = talent == null ? 0 : talent.Level;
					r.talent = p.TalentPoints;
					return;
				}
				for (int i = 0; i < times; i++)
				{
					p.TalentPoints -= talent.Level;
					talent.Level++;
				}
				r.level = talent.Level;
				r.talent = p.TalentPoints;
			});
			// A buy of times: Requests.BuyTimes.cs.
			Answer<IntValueProto, BuyTimesResponseProto>(MsgType.C2S_BUY_TIMES, MsgType.S2C_BUY_TIMES, (s, q, r) =>
			{
				BuyTimes(s, q, r);
			});
			// The stores (the one asked for: Player.Store): showing one costs nothing; a refresh costs
			// a refresh stone (type 1), 20 diamonds (2) or 40 diamonds (3) and puts every good on sale again.
			Answer<StoreRefreshRequestProto, StoreRefreshResponseProto>(MsgType.C2S_SECRETSTORE_REFRESH, MsgType.S2C_SECRETSTORE_REFRESH_ITEM, (s, q, r) =>
			{
				Player p = s.Player;
				r.storeId = q.storeId;
				if (!q.onlyShow)
				{
					bool paid = q.refreshType == 1 ? s.Spend(22, 1) : s.Spend(2, q.refreshType == 3 ? 40 : 20);
					if (!paid)
					{
						r.result = q.refreshType == 1 ? FAILED : NO_DIAMONDS;
						return;
					}
					p.Store(q.storeId).ForEach(item => item.Sold = false);
				}
				List<Player.StoreItem> goods = p.Store(q.storeId);
				for (int i = 0; i < goods.Count; i++)
				{
					Player.StoreItem item = goods[i];
					r.items.Add(new RefreshItemProto { id = i + 1, itemId = item.ItemId, num = item.Num, type = p.ItemType(item.ItemId), costType = item.CostType, cost = item.Cost, isSold = item.Sold });
				}
			});
			Answer<IntIntProto, StoreBuyItemResponseProto>(MsgType.C2S_SECRETSTORE_BUY, MsgType.S2C_SECRETSTORE_BUY, (s, q, r) =>
			{
				Player p = s.Player;
				r.storeId = q.intValue1;
				r.storeItemId = q.intValue2;
				int index = q.intValue2 - 1;
				List<Player.StoreItem> goods = p.Store(q.intValue1);
				Player.StoreItem item = index >= 0 && index < goods.Count ? goods[index] : null;
				int costItem = item != null && item.CostType >= 0 && item.CostType < sCostItems.Length ? sCostItems[item.CostType] : 0;
				if (item == null || item.Sold || (costItem == 0 && item.CostType != 4 && item.CostType != 5))
				{
					r.result = FAILED;
					return;
				}
				if (costItem == 0 ? !PayTokens(s, item.CostType, (int)item.Cost) : !s.Spend(costItem, item.Cost))
				{
					r.result = costItem == 2 ? NO_DIAMONDS : FAILED;
					return;
				}
				item.Sold = true;
				s.Give(item.ItemId, item.Num);
			});
		}

		/// <summary>
		/// Takes arena tokens (cost type 4) or ladder tokens (5) if the player has them, and sends
		/// their new count; false (and nothing taken) otherwise.
		/// </summary>
		private static bool PayTokens(Session s, int costType, int cost)
		{
			Player p = s.Player;
			if ((costType == 4 ? p.ArenaToken : p.DamageToken) < cost)
			{
				return false;
			}
			if (costType == 4)
			{
				p.ArenaToken -= cost;
				s.Send(MsgType.S2C_ARENAATOKEN, new ArenaTokenChangeProto { arenaToken = p.ArenaToken });
			}
			else
			{
				p.DamageToken -= cost;
				s.Send(MsgType.S2C_DAMAGETOKEN, new DamageTokenChangeProto { damageToken = p.DamageToken });
			}
			return true;
		}

		/// <summary>
		/// The two talent pages, the one in use enabled. Both have the points earned in all: those
		/// left and those the page's talents cost.
		/// </summary>
		private static void AddTalents(Player p, EnterGameCharProto c)
		{
			long total = p.TalentPoints + TalentsCost(p, p.Talents);
			for (int tab = 1; tab <= 2; tab++)
			{
				List<Player.Talent> talents = tab == p.TalentTab ? p.Talents : p.IdleTalents;
				TalentSystemProto page = new TalentSystemProto { tabId = tab, isEnabled = tab == p.TalentTab, remainTalent = total - TalentsCost(p, talents), totalTalent = total };
				talents.ForEach(t => page.talentSkills.Add(new TalentSkillProto { id = t.Id, level = t.Level, locked = t.Locked }));
				c.talentSkillSystem.Add(page);
			}
		}

		/// <summary>
		/// Both pages' points left and the points earned (S2C_TAlENT_CHANGe), as AddTalents counts them.
		/// </summary>
		private static void SendTalentChange(Session s)
		{
			Player p = s.Player;
			long total = p.TalentPoints + TalentsCost(p, p.Talents);
			long idle = total - TalentsCost(p, p.IdleTalents);
			s.Send(MsgType.S2C_TAlENT_CHANGe, new TalentChangeProto { firstTabRemain = p.TalentTab == 1 ? p.TalentPoints : idle, sencondTabRemain = p.TalentTab == 2 ? p.TalentPoints : idle, humanTalent = total });
		}
	}
}
