// Stand-in for the game's server: the answers that follow the client's config tables (Configs):
// using an item (gift boxes as GiftConfig fills them, stamina potions as ItemConfig's
// GemAttributeBonus says), the rule levels bought with diamonds (ConsumeConfig, VipConfig), and
// the unread mail count after a mail is read, claimed or deleted; the recruit draw's ticket
// shortage (ErrorCodeConfig) and the one-key gamble's count.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// ErrorCodeConfig's row for a draw without recruit tickets.
		const int NO_TICKETS = 5;

		// The one-key gamble's count: no table names it; the request's flag is called isTen.
		const int OneKeyGambles = 10;

		private static void ClientRules()
		{
			Answer<ItemUseProto, ItemUseResultProto>(MsgType.C2S_ITEM_USE, MsgType.S2C_ITEM_USE, (s, q, r) =>
			{
				int num = Math.Max(1, q.num);
				r.useInfo = new IntIntProto { intValue1 = q.itemId, intValue2 = num };
				r.result = UseItem(s, q.itemId, num, q.itemIndex, r.getItems);
			});
			// Reading, claiming and deleting mails change the unread count the main screen shows.
			foreach (int c2s in new[] { MsgType.C2S_MAIL_INFO, MsgType.C2S_MAIL_GOTTEN, MsgType.C2S_MAIL_OPEN_ALL, MsgType.C2S_MAIL_REMOVE_ALL_READED })
			{
				Action<Session, byte[]> answer = sTable[c2s];
				sTable[c2s] = (s, payload) =>
				{
					answer(s, payload);
					s.Send(MsgType.S2C_MAIL_NUM_CHANGE, new MailNumProto { unreadSystemMailNum = s.Player.Mails.FindAll(m => !m.Read).Count });
				};
			}
		}

		/// <summary>
		/// Takes num of the item and gives what it holds: a gift box (item type 18) its GiftConfig
		/// contents ("type:id:num;..."), all of them, or the one chosen (index from 1) where
		/// ContentNum is -1; a stamina potion (type 16) the stamina of GemAttributeBonus's second
		/// field. Other items are only taken.
		/// </summary>
		private static int UseItem(Session s, int itemId, int num, int index, List<IntIntProto> given)
		{
			Player p = s.Player;
			m.ItemConfig item = Configs.Rows<m.ItemConfig>("ItemConfig").Find(i => i.ID == itemId);
			m.GiftConfig gift = Configs.Rows<m.GiftConfig>("GiftConfig").Find(g => g.ID == itemId);
			if (item == null || p.Count(itemId) < num)
			{
				return FAILED;
			}
			List<string> contents = new List<string>();
			if (item.ItemType == 18 && gift != null)
			{
				contents.AddRange(gift.GiftContentString.Split(';'));
				if (gift.ContentNum == -1)
				{
					if (index < 1 || index > contents.Count)
					{
						return FAILED;
					}
					contents = new List<string> { contents[index - 1] };
				}
			}
			string[] bonus = (item.GemAttributeBonus ?? "").Split(':');
			int stamina = item.ItemType == 16 && bonus.Length >= 2 ? int.Parse(bonus[1]) * num : 0;
			s.Spend(itemId, num);
			foreach (string content in contents)
			{
				string[] parts = content.Split(':');
				int id = int.Parse(parts[1]);
				int count = (parts.Length > 2 ? int.Parse(parts[2]) : 1) * num;
				s.Give(id, count);
				given.Add(new IntIntProto { intValue1 = id, intValue2 = count });
			}
			if (stamina > 0)
			{
				p.Stamina += stamina;
				SendStamina(s);
			}
			return 0;
		}

		/// <summary>
		/// A rule level bought with diamonds: ConsumeConfig's FruitPrice (the row of the reborn stone
		/// buys + 1, as the rule screen prices it) for each talent missing, as often a day as the VIP
		/// level's RuleForceUpgradeTimes; the buy is counted (buy times 12) and its count sent.
		/// </summary>
		private static int BuyRuleLevel(Session s, int missing)
		{
			Player p = s.Player;
			int bought = Bought(p, 12);
			m.ConsumeConfig price = Consume(Bought(p, 10) + 1);
			if (missing <= 0 || bought >= VipRow(p).RuleForceUpgradeTimes)
			{
				return FAILED;
			}
			if (!s.Spend(2, price.FruitPrice * missing))
			{
				return NO_DIAMONDS;
			}
			p.BuyTimes[12] = bought + 1;
			s.Send(MsgType.S2C_BUY_TIMES, new BuyTimesResponseProto { type = 12, buyTimes = bought + 1, battleTimes = TimesUsed(12) });
			return 0;
		}

		private static m.VipConfig VipRow(Player p)
		{
			List<m.VipConfig> rows = Configs.Rows<m.VipConfig>("VipConfig");
			return rows.Find(v => v.VipLevel == p.VipLevel) ?? rows[rows.Count - 1];
		}
	}
}
