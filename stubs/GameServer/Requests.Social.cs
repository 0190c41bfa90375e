// Stand-in for the game's server: the answers of the social and activity screens (mailbox list,
// arena, friends, daily tasks, sign-in, mining).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		private static void SocialScreens()
		{
			// Opening a mail asks for it by id; the mailbox asks without one and gets its group's list.
			On<MailRequestProto>(MsgType.C2S_MAIL_INFO, (s, q) =>
			{
				if (q.mailId != 0)
				{
					s.Send(MsgType.S2C_MAIL_INFO, BuildMail(s.Player, q.typeGroup, q.mailId, true));
					return;
				}
				MailListProto list = new MailListProto { typeGroup = q.typeGroup };
				foreach (Player.Mail mail in s.Player.Mails)
				{
					list.mails.Add(BuildMail(s.Player, q.typeGroup, mail.Id, false));
				}
				s.Send(MsgType.S2C_MAIL_LIST, list);
			});

			Answer<Nothing, CurrentOpponentResponseProto>(MsgType.C2S_CURRENT_OPPONENT, MsgType.S2C_CURRENT_OPPONENT, (s, q, r) =>
			{
				foreach (Player.Opponent o in s.Player.Opponents)
				{
					r.opponentInfoList.Add(BuildOpponent(o));
				}
			});

			// Friends: the arena's opponents are the other players; a friend request is accepted at once.
			On(MsgType.C2S_SOCIAL_FRIEND_RECOMMEND_LIST, s =>
			{
				BriefPlayersProto list = new BriefPlayersProto();
				foreach (Player.Opponent o in s.Player.Opponents)
				{
					if (!s.Player.Friends.Contains(o.Id))
					{
						list.players.Add(BuildBriefPlayer(o, false));
					}
				}
				s.Send(MsgType.S2C_SOCIAL_FRIEND_RECOMMEND_LIST, list);
			});
			On<StringValueProto>(MsgType.C2S_SOCIAL_FRIEND_SEND_REQ, (s, q) =>
			{
				Player.Opponent other = s.Player.Opponents.Find(o => o.Id.ToString() == q.value || o.Name == q.value);
				if (other == null || s.Player.Friends.Contains(other.Id) || s.Player.Friends.Count >= FriendLimit)
				{
					s.Send(MsgType.S2C_SOCIAL_FRIEND_SEND_REQ, Int(FAILED));
					return;
				}
				s.Send(MsgType.S2C_SOCIAL_FRIEND_SEND_REQ, Int(0));
				s.Player.Friends.Add(other.Id);
				s.Send(MsgType.S2C_SOCIAL_FRIEND_ADDED, BuildBriefPlayer(other, true));
			});

			// Daily tasks and achievements: each counts what the player has done; a finished one gives
			// its reward once (a daily task also its vitality, the open task list then shown again
			// with the new vitality).
			On(MsgType.C2S_VITALITY_GET_INFO, s => s.Send(MsgType.S2C_VITALITY_GET_INFO, BuildVitality(s.Player)));
			On<IntValueProto>(MsgType.C2S_VITALITY_GET_REWARD, (s, q) =>
			{
				int result;
				Player.Task task = s.Player.Tasks.Find(t => t.Id == q.value);
				VitalityGetRewardProto r = Proto.New<VitalityGetRewardProto>();
				r.reward = Claim(s, task, out result);
				r.result = result;
				s.Send(MsgType.S2C_VITALITY_GET_REWARD, r);
				if (result == 0)
				{
					s.Player.Vitality += task.Vitality;
					s.Send(MsgType.S2C_VITALITY_GET_INFO, BuildVitality(s.Player));
				}
			});
			Answer<Nothing, AchievementProto>(MsgType.C2S_ACHIEVEMENT_GET_INFO, MsgType.S2C_ACHIEVEMENT_GET_INFO, (s, q, r) =>
			{
				foreach (Player.Task task in s.Player.Achievements)
				{
					AchievementItemProto item = new AchievementItemProto { id = task.Id, description = task.Description, currentNum = TaskProgress(s.Player, task), maxNum = task.Need, rewardGotten = task.Gotten };
					foreach (KeyValuePair<int, double> reward in task.Rewards)
					{
						item.reward.Add(Item(reward.Key, reward.Value));
					}
					r.achievementList.Add(item);
				}
			});
			Answer<IntValueProto, AchievementGetRewardProto>(MsgType.C2S_ACHIEVEMENT_GET_REWARD, MsgType.S2C_ACHIEVEMENT_GET_REWARD, (s, q, r) =>
			{
				int result;
				r.reward = Claim(s, s.Player.Achievements.Find(t => t.Id == q.value), out result);
				r.result = result;
			});

			// The activity screen asks for the info of no activity and gets the running ones (beside
			// the sign-in the client adds itself); a running one's page asks for its own info.
			On<IntIntProto>(MsgType.C2S_ACTIVITY_INFO, (s, q) =>
			{
				if (q.intValue1 == 0)
				{
					s.Send(MsgType.S2C_ENTER_ACTIVITY, BuildActivities());
				}
				else
				{
					ActivityInfo(s, q.intValue1, q.intValue2);
				}
			});
			// Signing in: once a day (days counted as the client counts them, from the epoch at
			// UTC+8), the next day of player.json's rewards.
			Answer<IntValueProto, ContSignResponseProto>(MsgType.C2S_CONTSIGN_SIGN, MsgType.S2C_CONTSIGN_SIGN, (s, q, r) =>
			{
				Player p = s.Player;
				int today = Today();
				if (q.value != p.SignedDays + 1 || q.value > p.SignRewards.Count || p.LastSignDay >= today)
				{
					r.result = FAILED;
					r.lastSignDay = p.LastSignDay;
					r.signNum = p.SignedDays;
					return;
				}
				p.SignedDays++;
				p.LastSignDay = today;
				r.lastSignDay = p.LastSignDay;
				r.signNum = p.SignedDays;
				r.isGotten = 2;
				foreach (KeyValuePair<int, double> reward in p.SignRewards[q.value - 1])
				{
					s.Give(reward.Key, reward.Value);
					r.rewardItemList.Add(new RewardItemProto { type = p.ItemType(reward.Key), id = reward.Key, num = reward.Value });
				}
			});

			// Mining: the n-th dig of the day costs JewelCostConfig's gold for n (the last row's past
			// the table), as MiningPanel shows; each dig gives ore (item 22) and raises the ore
			// level's progress. The client reads today's digs as accumulatedTimes.
			Answer<IntValueProto, MineResponseProto>(MsgType.C2S_MINER_REQUEST, MsgType.S2C_MINER_RESPONSE, (s, q, r) =>
			{
				Player p = s.Player;
				int times = Math.Max(1, q.value);
				double cost = 0;
				for (int i = 1; i <= times; i++)
				{
					cost += DigCost(p.MineTimes + i);
				}
				if (!s.Spend(1, cost))
				{
					r.result = NO_GOLD;
					return;
				}
				for (int i = 0; i < times; i++)
				{
					MineDetailProto detail = new MineDetailProto { critValue = 1, luckValue = 1 };
					detail.items.Add(Item(MineOreItem, 1));
					s.Give(MineOreItem, 1);
					r.mineDetails.Add(detail);
				}
				p.MineTimes += times;
				p.MineAccumulated += times;
				r.level = p.MineAccumulated / 30;
				r.mineTimes = p.MineAccumulated % 30;
				r.accumulatedTimes = p.MineTimes;
			});
		}

		const int ArenaWinTokens = 10;
		const int MineOreItem = 22;
		const int FriendLimit = 20;

		public static int Today()
		{
			return (int)((Player.Now() + 8 * 3600000L) / 86400000L);
		}

		/// <summary>
		/// The sign-in month: each day of player.json's rewards, claimed (2) or not (0).
		/// </summary>
		private static ContSignProto BuildContSign(Player p)
		{
			ContSignProto sign = new ContSignProto { signMonth = DateTime.UtcNow.AddHours(8).Month, signNum = p.SignedDays, lastSignDay = p.LastSignDay };
			for (int day = 1; day <= p.SignRewards.Count; day++)
			{
				ContSignDetailProto detail = new ContSignDetailProto { day = day, isGottenState = day <= p.SignedDays ? 2 : 0 };
				foreach (KeyValuePair<int, double> reward in p.SignRewards[day - 1])
				{
					detail.rewardList.Add(new RewardItemProto { type = p.ItemType(reward.Key), id = reward.Key, num = reward.Value });
				}
				sign.contSignDetailList.Add(detail);
			}
			return sign;
		}

		private static MailProto BuildMail(Player p, int typeGroup, long mailId, bool open)
		{
			MailProto r = Proto.New<MailProto>();
			Player.Mail mail = p.Mails.Find(m => m.Id == mailId);
			if (mail == null)
			{
				return r;
			}
			if (open)
			{
				mail.Read = true;
			}
			r.mailId = mail.Id;
			r.typeGroup = typeGroup;
			r.title = mail.Title;
			r.content = mail.Content;
			r.senderName = "GM";
			r.sendTime = mail.SendTime;
			r.status = mail.Gotten ? 2 : mail.Read ? 1 : 0;
			foreach (KeyValuePair<int, double> item in mail.Rewards)
			{
				r.rewardItems.Add(Item(item.Key, item.Value));
			}
			return r;
		}

		/// <summary>
		/// The replay of an arena fight between the two masters: three rounds, each master starting
		/// with ten times its battle power in hit points and dealing four times it a round.
		/// </summary>
		private static ArenaBattleInfoProto ArenaBattle(double myPower, double enemyPower)
		{
			ArenaBattleInfoProto battle = Proto.New<ArenaBattleInfoProto>();
			double myHP = Math.Max(1, myPower * 10);
			double enemyHP = Math.Max(1, enemyPower * 10);
			for (int round = 1; round <= 3; round++)
			{
				ArenaBattleInfoDetailProto detail = Proto.New<ArenaBattleInfoDetailProto>();
				detail.round = round;
				detail.myHP = myHP;
				detail.enemyHP = enemyHP;
				detail.myMasterDamage = myPower * 4;
				detail.enemyMasterDamage = enemyPower * 4;
				battle.arenaBattleInfoDetailList.Add(detail);
				myHP = Math.Max(0, myHP - detail.enemyMasterDamage);
				enemyHP = Math.Max(0, enemyHP - detail.myMasterDamage);
			}
			battle.finalStatus = new ArenaBattleFinalStatusProto { myHP = myHP, enemyHP = enemyHP };
			return battle;
		}

		private static OpponentProto BuildOpponent(Player.Opponent o)
		{
			OpponentProto r = Proto.New<OpponentProto>();
			r.id = o.Id;
			r.name = o.Name;
			r.isMale = o.IsMale;
			r.lv = o.Level;
			r.rank = o.Rank;
			r.battlePower = ArenaPower(o);
			r.isReal = true;
			r.hp = o.BattlePower * 10;
			r.clickDamage = o.BattlePower;
			r.retinueInfo.AddRange(ArenaRetinueInfos(o.Retinues));
			return r;
		}

		/// <summary>
		/// The player's friends (others of player.json befriended) and how many there may be.
		/// </summary>
		private static RelationProto BuildRelation(Player p)
		{
			RelationProto relation = Proto.New<RelationProto>();
			relation.friendNumLimit = FriendLimit;
			foreach (Player.Opponent o in p.Opponents.FindAll(x => p.Friends.Contains(x.Id)))
			{
				relation.friends.players.Add(BuildBriefPlayer(o, true));
			}
			foreach (Player.Opponent o in p.Opponents.FindAll(x => p.FriendRequests.Contains(x.Id)))
			{
				relation.beFriendRequests.players.Add(BuildBriefPlayer(o, false));
			}
			return relation;
		}

		private static BriefPlayerProto BuildBriefPlayer(Player.Opponent o, bool friend)
		{
			return new BriefPlayerProto { id = o.Id, name = o.Name, isMale = o.IsMale, level = o.Level, inGame = o.OfflineDays == 0, isFriend = friend };
		}

		private static VitalityProto BuildVitality(Player p)
		{
			VitalityProto r = Proto.New<VitalityProto>();
			r.vitality = p.Vitality;
			foreach (Player.Task task in p.Tasks)
			{
				VitalityItemProto item = new VitalityItemProto { id = task.Id, description = task.Description, currentNum = TaskProgress(p, task), maxNum = task.Need, rewardGotten = task.Gotten };
				foreach (KeyValuePair<int, double> reward in task.Rewards)
				{
					item.reward.Add(Item(reward.Key, reward.Value));
				}
				r.items.Add(item);
			}
			return r;
		}

		/// <summary>
		/// Gives a finished task's reward once; FAILED (and nothing) for a task unknown, unfinished
		/// or claimed.
		/// </summary>
		private static RewardProto Claim(Session s, Player.Task task, out int result)
		{
			RewardProto reward = new RewardProto();
			if (task == null || task.Gotten || TaskProgress(s.Player, task) < task.Need)
			{
				result = FAILED;
				return reward;
			}
			result = 0;
			task.Gotten = true;
			foreach (KeyValuePair<int, double> item in task.Rewards)
			{
				s.Give(item.Key, item.Value);
				reward.items.Add(new RewardItemProto { type = s.Player.ItemType(item.Key), id = item.Key, num = item.Value });
			}
			return reward;
		}

		/// <summary>
		/// A task's count: kind "login" is done by being in game, "friend" counts the friends
		/// made, "mine" the digs, "arena" the arena fights.
		/// </summary>
		private static double TaskProgress(Player p, Player.Task task)
		{
			double done;
			switch (task.Kind)
			{
				case "login": done = 1; break;
				case "friend": done = p.Friends.Count; break;
				case "mine": done = p.MineTimes; break;
				case "arena": done = p.ArenaBattleTimes; break;
				default: done = 0; break;
			}
			return Math.Min(done, task.Need);
		}
	}
}
