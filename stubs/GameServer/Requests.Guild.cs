// Stand-in for the game's server: the guilds (list, search, create, apply, members and their posts,
// notice, log, altar, shop, dissolve and quit) and the guild boss. Guild levels, altar stages and
// rewards, boss ids, fight gold and rewards follow GuildRankConfig; donations GuildContributionConfig;
// boss points GuildBossMarkConfig; the boss box GuildBossRankConfig. Rules of its own, where the
// client names none: a guild costs 100 diamonds to create; a guild's master accepts an
// application at once; the other players in no guild apply to the guild the player creates; a
// donation is paid in gold and gives its Contribution as altar progress, guild experience and
// guild gold alike; the guild shop's goods (GuildShopGoods); the guild boss is of level 10 and
// fought 3 times a day; a boss target needs 100 points; the guild boss's rewards go to a member who
// has fought it today (the box of the first place: the other players don't fight); a master a week
// away may be impeached; the log's lines.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		const int UnionPrice = 100;
		// Guild gold: the item id the client shows it as.
		const int UnionGoldItem = 24;
		const int GuildBossLevel = 10;
		const int GuildBossPointsNeeded = 100;
		const int ImpeachDays = 7;
		// The fights at the guild boss left today.
		private static int sGuildBossChallengeTimes = 3;
		// The guild shop (type 1): id, item, number, price in guild gold, buys a day, guild level.
		private static readonly int[][] GuildShopGoods = { new[] { 1, 50004, 5, 10, 3, 1 }, new[] { 2, 50002, 1, 30, 1, 2 } };

		private static void Guild()
		{
			Answer<Nothing, UnionListResponseProto>(MsgType.C2S_UNION_LIST, MsgType.S2C_UNION_LIST, (s, q, r) =>
			{
				foreach (Player.Union u in s.Player.Unions)
				{
					r.unions.Add(UnionSummary(s.Player, u));
				}
			});
			Answer<StringValueProto, UnionSearchResponseProto>(MsgType.C2S_UNION_SEARCH, MsgType.S2C_UNION_SEARCH, (s, q, r) =>
			{
				Player.Union union = s.Player.Unions.Find(u => u.Name == q.value || u.Id.ToString() == q.value);
				r.unionSummary = union == null ? null : UnionSummary(s.Player, union);
			});
			Answer<IntStringProto, UnionCreateResponseProto>(MsgType.C2S_UNION_CREATE, MsgType.S2C_UNION_CREATE, (s, q, r) =>
			{
				Player p = s.Player;
				if (p.UnionId != 0 || p.Unions.Exists(u => u.Name == q.stringValue) || !s.Spend(2, UnionPrice))
				{
					r.result = p.UnionId != 0 || p.Diamonds >= UnionPrice ? FAILED : NO_DIAMONDS;
					return;
				}
				Player.Union union = new Player.Union { Id = 900 + p.Unions.Count + 1, Name = q.stringValue, Icon = q.intValue, Level = 1, Master = p.Name };
				union.Posts = new Dictionary<int, int> { { p.Id, 0 } };
				foreach (Player.Opponent o in p.Opponents)
				{
					if (!p.Unions.Exists(u => Posts(u).ContainsKey(o.Id)))
					{
						union.Applicants.Add(o.Id);
					}
				}
				p.Unions.Add(union);
				p.UnionId = union.Id;
				p.UnionApplies.Clear();
				UnionLog(union, p.Name + " 创建了公会");
				r.id = union.Id;
				r.name = union.Name;
				r.icon = union.Icon;
			});
			Answer<Nothing, UnionDetailResponseProto>(MsgType.C2S_UNION_DETAIL, MsgType.S2C_UNION_DETAIL, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				if (union == null)
				{
					r.result = FAILED;
					return;
				}
				r.unionDetail = new UnionDetailProto { id = union.Id, unionName = union.Name, unionLevel = union.Level, unionIcon = union.Icon, notice = union.Notice, recruitment = union.Recruit, unionExp = union.Exp };
				foreach (KeyValuePair<int, int> post in Posts(union))
				{
					r.unionDetail.members.Add(UnionMember(p, post.Key, post.Value));
				}
				foreach (int id in union.Applicants)
				{
					r.unionDetail.requestMembers.Add(UnionMember(p, id, 5));
				}
			});
			// Applying (action 0) is accepted at once by the guild's master (the applicant is told
			// with S2C_UNION_APPLY_PROCESS); action 1 withdraws. Not within a day of leaving a guild.
			On<IntIntProto>(MsgType.C2S_UNION_APPLY, (s, q) =>
			{
				Player p = s.Player;
				Player.Union union = p.Unions.Find(u => u.Id == q.intValue1);
				UnionApplyResponseProto r = new UnionApplyResponseProto { id = q.intValue1, action = q.intValue2 };
				if (union == null || p.UnionId != 0 || Player.Now() - p.LastQuitTime < 86400000L || (q.intValue2 == 0 && Posts(union).Count >= GuildLevelRow(union.Level).GuildCapacity))
				{
					r.result = FAILED;
					s.Send(MsgType.S2C_UNION_APPLY, r);
					return;
				}
				p.UnionApplies.Remove(q.intValue1);
				if (q.intValue2 == 0)
				{
					p.UnionApplies.Add(q.intValue1);
				}
				s.Send(MsgType.S2C_UNION_APPLY, r);
				if (q.intValue2 == 0)
				{
					Posts(union)[p.Id] = 3;
					p.UnionId = union.Id;
					p.UnionApplies.Clear();
					UnionLog(union, p.Name + " 加入了公会");
					s.Send(MsgType.S2C_UNION_APPLY_PROCESS, new UnionApplyProcessResponseProto { id = p.Id, action = 0, unionId = union.Id });
				}
			});

			// The master and vice master: applicants accepted (action 0, a member) or rejected
			// (1), members below them kicked, the notice (manner 0) and call for members (1) changed.
			On<IntIntProto>(MsgType.C2S_UNION_APPLY_PROCESS, (s, q) =>
			{
				Player.Union union = MyUnion(s.Player);
				UnionApplyProcessResponseProto r = new UnionApplyProcessResponseProto { id = q.intValue1, action = q.intValue2, unionId = s.Player.UnionId };
				if (union == null || MyPost(s.Player) > 1 || !union.Applicants.Contains(q.intValue1) || (q.intValue2 == 0 && Posts(union).Count >= GuildLevelRow(union.Level).GuildCapacity))
				{
					r.result = FAILED;
					s.Send(MsgType.S2C_UNION_APPLY_PROCESS_CHAIRMAN, r);
					return;
				}
				union.Applicants.Remove(q.intValue1);
				if (q.intValue2 == 0)
				{
					Posts(union)[q.intValue1] = 3;
					UnionLog(union, MemberName(s.Player, q.intValue1) + " 加入了公会");
				}
				s.Send(MsgType.S2C_UNION_APPLY_PROCESS_CHAIRMAN, r);
				if (q.intValue2 == 0)
				{
					s.Send(MsgType.S2C_UNION_MEMBER_CHANGE, new UnionMemberChangeProto { id = q.intValue1, type = 3 });
				}
			});
			On<IntValueProto>(MsgType.C2S_UNION_KICK_MEMBER, (s, q) =>
			{
				Player.Union union = MyUnion(s.Player);
				int post;
				if (union == null || MyPost(s.Player) > 1 || !Posts(union).TryGetValue(q.value, out post) || post <= MyPost(s.Player))
				{
					s.Send(MsgType.S2C_UNION_KICK_MEMBER, new IntIntProto { intValue1 = FAILED, intValue2 = q.value });
					return;
				}
				Posts(union).Remove(q.value);
				UnionLog(union, MemberName(s.Player, q.value) + " 被请出了公会");
				s.Send(MsgType.S2C_UNION_KICK_MEMBER, new IntIntProto { intValue1 = 0, intValue2 = q.value });
			});
			Answer<IntStringProto, UnionInfoResponseProto>(MsgType.C2S_UNION_INFO_CHANGE, MsgType.S2C_UNION_INFO_CHANGE, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				r.manner = q.intValue;
				r.content = q.stringValue;
				if (union == null || MyPost(s.Player) > 1 || q.intValue < 0 || q.intValue > 1)
				{
					r.result = FAILED;
					return;
				}
				if (q.intValue == 0)
				{
					union.Notice = q.stringValue;
				}
				else
				{
					union.Recruit = q.stringValue;
				}
			});

			// The master's posts: a vice master appointed (action 0, while there is none) or
			// dismissed (1), the master's post handed over (the old master a member), the guild
			// dissolved.
			Answer<IntIntProto, UnionViceChairmenResponseProto>(MsgType.C2S_UNION_APOINT_VICECHAIREMEN, MsgType.S2C_UNION_APOINT_VICECHAIREMEN, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				r.id = q.intValue1;
				r.action = q.intValue2;
				int post;
				bool can = union != null && MyPost(s.Player) == 0 && Posts(union).TryGetValue(q.intValue1, out post)
					&& (q.intValue2 == 0 ? post > 1 && !Posts(union).ContainsValue(1) : post == 1);
				if (!can)
				{
					r.result = FAILED;
					return;
				}
				Posts(union)[q.intValue1] = q.intValue2 == 0 ? 1 : 3;
				UnionLog(union, MemberName(s.Player, q.intValue1) + (q.intValue2 == 0 ? " 成为副会长" : " 不再是副会长"));
			});
			Answer<IntValueProto, UnionChairmanDemiseResponseProto>(MsgType.C2S_UNION_CHAIREMEN_DEMISE, MsgType.S2C_UNION_CHAIREMEN_DEMISE, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				r.memberId = q.value;
				r.chairman = s.Player.Id;
				if (union == null || MyPost(s.Player) != 0 || q.value == s.Player.Id || !Posts(union).ContainsKey(q.value))
				{
					r.result = FAILED;
					return;
				}
				Posts(union)[q.value] = 0;
				Posts(union)[s.Player.Id] = 3;
				union.Master = MemberName(s.Player, q.value);
				UnionLog(union, union.Master + " 成为会长");
			});
			Answer<Nothing, IntValueProto>(MsgType.C2S_UNION_RETIRE, MsgType.S2C_UNION_RETIRE, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				if (union == null || MyPost(s.Player) != 0)
				{
					r.value = FAILED;
					return;
				}
				s.Player.Unions.Remove(union);
				s.Player.UnionId = 0;
			});
			Answer<Nothing, UnionMemberQuitResponseProto>(MsgType.C2S_UNION_MEMBER_QUIT, MsgType.S2C_UNION_MEMBER_QUIT, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				if (union == null || MyPost(p) == 0)
				{
					r.result = FAILED;
					return;
				}
				Posts(union).Remove(p.Id);
				UnionLog(union, p.Name + " 离开了公会");
				p.UnionId = 0;
				p.LastQuitTime = Player.Now();
				r.lastQuitTime = p.LastQuitTime;
			});
			// A member impeaches a master who has been away a week: the member becomes master.
			On(MsgType.C2S_UNION_IMPEACH_CHAIREMEN, s =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				UnionImpeachResponseProto r = new UnionImpeachResponseProto();
				int master = union == null ? 0 : MasterId(union);
				Player.Opponent away = p.Opponents.Find(o => o.Id == master);
				if (union == null || MyPost(p) <= 0 || away == null || away.OfflineDays < ImpeachDays)
				{
					r.result = FAILED;
					s.Send(MsgType.S2C_UNION_IMPEACH_CHAIREMEN, r);
					return;
				}
				Posts(union)[master] = 3;
				Posts(union)[p.Id] = 0;
				union.Master = p.Name;
				UnionLog(union, p.Name + " 弹劾了会长 " + away.Name);
				r.chairman = p.Id;
				s.Send(MsgType.S2C_UNION_IMPEACH_CHAIREMEN, r);
				s.Send(MsgType.S2C_UNION_MEMBER_CHANGE, new UnionMemberChangeProto { id = master, type = 3 });
				s.Send(MsgType.S2C_UNION_MEMBER_CHANGE, new UnionMemberChangeProto { id = p.Id, type = 0 });
			});
			On(MsgType.C2S_UNION_LOG, s =>
			{
				UnionMessageResponseProto r = new UnionMessageResponseProto();
				Player.Union union = MyUnion(s.Player);
				if (union == null)
				{
					r.result = FAILED;
				}
				else
				{
					foreach (KeyValuePair<long, string> line in union.Log)
					{
						r.messages.Add(new UnionMessageInfoProto { time = line.Key, info = line.Value });
					}
				}
				s.Send(MsgType.S2C_UNION_LOG, r);
			});

			// The altar: one donation a day; the guild level's stages (AltarThreshold1 to 5) open
			// their rewards (AltarReward1 to 5), each claimed once by each member.
			Answer<Nothing, UnionDonateInfoResponseProto>(MsgType.C2S_UNION_DONATE_INFO, MsgType.S2C_UNION_DONATE_INFO, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				if (union == null)
				{
					r.result = FAILED;
					return;
				}
				r.process = union.Altar;
				r.hasDonated = s.Player.Donated;
				r.todayAlreadyDonatedNum = s.Player.Donated ? 1 : 0;
				r.reachedRewards.AddRange(AltarReached(union));
				r.gottenRewards.AddRange(s.Player.AltarGotten);
			});
			Answer<IntValueProto, UnionDonateResponseProto>(MsgType.C2S_UNION_DONATE, MsgType.S2C_UNION_DONATE, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				m.GuildContributionConfig donation = Configs.Rows<m.GuildContributionConfig>("GuildContributionConfig").Find(c => c.DonateType == q.value);
				if (union == null || donation == null || p.Donated || !s.Spend(1, donation.Cost))
				{
					r.result = union != null && donation != null && !p.Donated ? NO_GOLD : FAILED;
					return;
				}
				p.Donated = true;
				union.Altar += donation.Contribution;
				UnionLog(union, p.Name + " 向祭坛捐献了" + donation.Contribution);
				GiveUnionGold(s, donation.Contribution);
				AddUnionExp(s, union, donation.Contribution);
				r.process = union.Altar;
				r.reachedRewards.AddRange(AltarReached(union));
				r.gottenRewards.AddRange(p.AltarGotten);
				r.gottenProcess = donation.Contribution;
				r.gottenExp = donation.Contribution;
				r.unionGold = donation.Contribution;
			});
			Answer<IntValueProto, UnionDonateRewardResponseProto>(MsgType.C2S_UNION_DONATE_GETREWARD, MsgType.S2C_UNION_DONATE_GETREWARD, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				if (union == null || !AltarReached(union).Contains(q.value) || p.AltarGotten.Contains(q.value))
				{
					r.result = FAILED;
					return;
				}
				p.AltarGotten.Add(q.value);
				r.gottenRewards.AddRange(p.AltarGotten);
				r.rewardItems.Add(GiveReward(s, AltarStage(GuildLevelRow(union.Level), q.value).Value));
			});

			// The guild shop: its goods bought with guild gold, each so many times a day, some from a
			// guild level on.
			On<IntValueProto>(MsgType.C2S_GUILD_ENTERSHOP, (s, q) => s.Send(MsgType.S2C_GUILD_ENTERSHOP, GuildShop(s.Player, q.value)));
			Answer<IntIntProto, GuildShopBuyResponseProto>(MsgType.C2S_GUILD_BUYITEM, MsgType.S2C_GUILD_BUYITEM, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				int[] goods = Array.Find(GuildShopGoods, g => g[0] == q.intValue2);
				r.id = q.intValue2;
				r.type = q.intValue1;
				if (union == null || q.intValue1 != 1 || goods == null || union.Level < goods[5] || GuildShopBought(p, goods[0]) >= goods[4] || p.Count(UnionGoldItem) < goods[3])
				{
					r.result = FAILED;
					return;
				}
				GiveUnionGold(s, -goods[3]);
				p.GuildShopBought[goods[0]] = GuildShopBought(p, goods[0]) + 1;
				s.Give(goods[1], goods[2]);
				r.reward = Item(goods[1], goods[2]);
				r.itemList.AddRange(GuildShop(p, 1).itemList);
			});

			// The guild boss: each guild level's boss (GuildRankConfig's OpenBossID), locked (2) below
			// that level, open to be made the target (0), the target (1) fought by the members until
			// its points are reached (5). A fight spends one of the day's fights; its damage earns the
			// points of the highest damage mark it reaches (GuildBossMarkConfig), kept on the boss,
			// and the guild level's ChallengeRewardReputation in guild gold.
			On(MsgType.C2S_UNION_BOSS_INFO, s =>
			{
				GuildBossListProto list = new GuildBossListProto { guildId = s.Player.UnionId, challengeTimes = sGuildBossChallengeTimes };
				Player.Union union = MyUnion(s.Player);
				if (union != null)
				{
					foreach (m.GuildRankConfig row in Configs.Rows<m.GuildRankConfig>("GuildRankConfig"))
					{
						list.bosses.Add(GuildBoss(union, row));
					}
				}
				s.Send(MsgType.S2C_UNION_BOSS_INFO, list);
			});
			Answer<IntValueProto, GuildBossSetTargetResponseProto>(MsgType.C2S_UNION_BOSS_SET_TARGET, MsgType.S2C_UNION_BOSS_SET_TARGET, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				m.GuildRankConfig row = Configs.Rows<m.GuildRankConfig>("GuildRankConfig").Find(c => c.GuildLevel == q.value);
				r.instId = q.value;
				if (union == null || row == null || MyPost(s.Player) > 1 || union.BossTarget != 0 || union.Level < row.GuildLevel)
				{
					r.result = FAILED;
					return;
				}
				union.BossTarget = q.value;
				UnionLog(union, s.Player.Name + " 将 " + row.OpenBossName + " 设为目标");
				r.boss = GuildBoss(union, row);
			});
			Answer<IntValueProto, GuildBossBeginBattleResponseProto>(MsgType.C2S_GUILDBOSS_BEGIN, MsgType.S2C_GUILDBOSS_BEGIN, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				if (union == null || q.value != union.BossTarget || sGuildBossChallengeTimes <= 0)
				{
					r.result = FAILED;
					return;
				}
				r.bossInfo = GuildBoss(union, GuildLevelRow(q.value));
			});
			Answer<GuildBossEndBattleRequestProto, GuildBossEndBattleResponseProto>(MsgType.C2S_GUILDBOSS_END, MsgType.S2C_GUILDBOSS_END, (s, q, r) =>
			{
				Player.Union union = MyUnion(s.Player);
				if (union == null || union.BossTarget == 0)
				{
					r.result = FAILED;
					return;
				}
				sGuildBossChallengeTimes--;
				s.Player.GuildBossDamage += q.damage;
				int points = GuildBossMarks(q.damage);
				int before = GuildBossPoints(union, union.BossTarget);
				union.BossPoints[union.BossTarget] = before + points;
				m.GuildRankConfig row = GuildLevelRow(union.Level);
				if (before < GuildBossPointsNeeded && before + points >= GuildBossPointsNeeded)
				{
					AddUnionExp(s, union, GuildLevelRow(union.BossTarget).BossRewardExp);
				}
				GiveUnionGold(s, row.ChallengeRewardReputation);
				r.newDamage = q.damage;
				r.contributionPoints = points;
				r.unionGold = row.ChallengeRewardReputation;
				r.challengeTimes = sGuildBossChallengeTimes;
			});
			// The rewards: the guild level's BossRewardReputation in guild gold (type 2) and the box of
			// the first place (type 1), for a member who has fought the boss today.
			On(MsgType.C2S_GUILDBOSS_REWARDINFO, s =>
			{
				GuildBossRewardShowProto r = new GuildBossRewardShowProto();
				Player.Union union = MyUnion(s.Player);
				if (union != null)
				{
					r.unionGold = GuildLevelRow(union.Level).BossRewardReputation;
					r.boxItemList.Add(RewardItem(GuildBossBox()));
				}
				s.Send(MsgType.S2C_GUILDBOSS_REWARDINFO, r);
			});
			Answer<IntValueProto, GuildBossGetRewardResponseProto>(MsgType.C2S_UNION_BOSS_GETREWARD, MsgType.S2C_UNION_BOSS_GETREWARD, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Union union = MyUnion(p);
				bool claimed = q.value == 1 ? p.GuildBossBoxClaimed : p.GuildBossGoldClaimed;
				if (union == null || p.GuildBossDamage <= 0 || claimed || (q.value != 1 && q.value != 2))
				{
					r.result = FAILED;
					return;
				}
				if (q.value == 1)
				{
					p.GuildBossBoxClaimed = true;
					r.boxID = 1;
					r.rewardItem = new GuildBossRewardItemProto { id = 1, item = GiveReward(s, GuildBossBox()) };
				}
				else
				{
					p.GuildBossGoldClaimed = true;
					r.rewardItem = new GuildBossRewardItemProto();
					r.unionGold = GuildLevelRow(union.Level).BossRewardReputation;
					GiveUnionGold(s, GuildLevelRow(union.Level).BossRewardReputation);
				}
			});
		}

		private static m.GuildRankConfig GuildLevelRow(int level)
		{
			List<m.GuildRankConfig> rows = Configs.Rows<m.GuildRankConfig>("GuildRankConfig");
			return rows.Find(c => c.GuildLevel == level) ?? rows[rows.Count - 1];
		}

		private static Player.Union MyUnion(Player p)
		{
			return p.UnionId == 0 ? null : p.Unions.Find(u => u.Id == p.UnionId);
		}

		/// <summary>
		/// The members' posts: player.json's members, the first the master, until play changes them.
		/// </summary>
		private static Dictionary<int, int> Posts(Player.Union union)
		{
			if (union.Posts == null)
			{
				union.Posts = new Dictionary<int, int>();
				for (int i = 0; i < union.MemberIds.Count; i++)
				{
					union.Posts[union.MemberIds[i]] = i == 0 ? 0 : 3;
				}
			}
			return union.Posts;
		}

		private static int MyPost(Player p)
		{
			int post;
			return MyUnion(p) != null && Posts(MyUnion(p)).TryGetValue(p.Id, out post) ? post : -1;
		}

		private static int MasterId(Player.Union union)
		{
			foreach (KeyValuePair<int, int> post in Posts(union))
			{
				if (post.Value == 0)
				{
					return post.Key;
				}
			}
			return 0;
		}

		private static string MemberName(Player p, int id)
		{
			Player.Opponent other = p.Opponents.Find(o => o.Id == id);
			return id == p.Id ? p.Name : other == null ? id.ToString() : other.Name;
		}

		private static UnionSummaryProto UnionSummary(Player p, Player.Union u)
		{
			return new UnionSummaryProto { id = u.Id, unionName = u.Name, unionLevel = u.Level, unionIcon = u.Icon, recruit = u.Recruit, unionExp = u.Exp, num = Posts(u).Count, guildMasterName = u.Master };
		}

		private static UnionMemberProto UnionMember(Player p, int id, int type)
		{
			if (id == p.Id)
			{
				return new UnionMemberProto { id = p.Id, type = type, name = p.Name, lv = p.Level, reborns = p.Reborns, isMale = p.IsMale, lastOnlineTime = Player.Now() };
			}
			Player.Opponent o = p.Opponents.Find(x => x.Id == id) ?? new Player.Opponent { Id = id };
			return new UnionMemberProto { id = o.Id, type = type, name = o.Name, lv = o.Level, isMale = o.IsMale, lastOnlineTime = Player.Now() - o.OfflineDays * 86400000L };
		}

		private static void UnionLog(Player.Union union, string line)
		{
			union.Log.Add(new KeyValuePair<long, string>(Player.Now(), line));
		}

		private static void GiveUnionGold(Session s, int num)
		{
			s.Player.Add(UnionGoldItem, num);
			s.Send(MsgType.S2C_HUMAN_UNIONGOLD_CHANGE, Int((int)s.Player.Count(UnionGoldItem)));
		}

		/// <summary>
		/// Guild experience; a level's GuildExp reached takes the guild to the next level there is.
		/// </summary>
		private static void AddUnionExp(Session s, Player.Union union, double exp)
		{
			union.Exp += exp;
			List<m.GuildRankConfig> rows = Configs.Rows<m.GuildRankConfig>("GuildRankConfig");
			while (rows.Exists(c => c.GuildLevel == union.Level + 1) && union.Exp >= GuildLevelRow(union.Level).GuildExp)
			{
				union.Exp -= GuildLevelRow(union.Level).GuildExp;
				union.Level++;
			}
			s.Send(MsgType.S2C_UNION_EXP_CHANGE, new UnionExpChangeProto { level = union.Level, exp = union.Exp, increaseExp = exp });
		}

		/// <summary>
		/// An altar stage of a guild level: its progress threshold and its reward ("type:id:num").
		/// </summary>
		private static KeyValuePair<int, string> AltarStage(m.GuildRankConfig row, int stage)
		{
			switch (stage)
			{
				case 1: return new KeyValuePair<int, string>(row.AltarThreshold1, row.AltarReward1);
				case 2: return new KeyValuePair<int, string>(row.AltarThreshold2, row.AltarReward2);
				case 3: return new KeyValuePair<int, string>(row.AltarThreshold3, row.AltarReward3);
				case 4: return new KeyValuePair<int, string>(row.AltarThreshold4, row.AltarReward4);
				default: return new KeyValuePair<int, string>(row.AltarThreshold5, row.AltarReward5);
			}
		}

		private static List<int> AltarReached(Player.Union union)
		{
			List<int> reached = new List<int>();
			for (int stage = 1; stage <= 5; stage++)
			{
				if (union.Altar >= AltarStage(GuildLevelRow(union.Level), stage).Key)
				{
					reached.Add(stage);
				}
			}
			return reached;
		}

		/// <summary>
		/// A config's reward "type:id:num".
		/// </summary>
		private static ItemProto RewardItem(string reward)
		{
			string[] parts = reward.Split(':');
			return Item(int.Parse(parts[1]), double.Parse(parts[2]));
		}

		private static ItemProto GiveReward(Session s, string reward)
		{
			ItemProto item = RewardItem(reward);
			s.Give(item.id, item.num);
			return item;
		}

		private static int GuildShopBought(Player p, int id)
		{
			int bought;
			return p.GuildShopBought.TryGetValue(id, out bought) ? bought : 0;
		}

		private static GuildShopProto GuildShop(Player p, int type)
		{
			GuildShopProto shop = new GuildShopProto { type = type };
			foreach (int[] goods in type == 1 ? GuildShopGoods : new int[0][])
			{
				GuildShopItemProto item = new GuildShopItemProto { shopType = type, id = goods[0], reward = Item(goods[1], goods[2]), buyNum = GuildShopBought(p, goods[0]), totalNum = goods[4], guildLevel = goods[5] };
				item.remainNum = goods[4] - item.buyNum;
				item.cost.Add(new ItemProto { id = UnionGoldItem, type = UnionGoldItem, num = goods[3] });
				shop.itemList.Add(item);
			}
			return shop;
		}

		private static int GuildBossPoints(Player.Union union, int inst)
		{
			int points;
			return union.BossPoints.TryGetValue(inst, out points) ? points : 0;
		}

		private static UnionBossProto GuildBoss(Player.Union union, m.GuildRankConfig row)
		{
			int points = GuildBossPoints(union, row.GuildLevel);
			int status = union.BossTarget == row.GuildLevel ? (points >= GuildBossPointsNeeded ? 5 : 1) : union.Level < row.GuildLevel ? 2 : 0;
			return new UnionBossProto { instID = row.GuildLevel, bossID = row.OpenBossID, level = GuildBossLevel, points = points, status = status, needGuildLevel = row.GuildLevel, hasEnoughPoints = points >= GuildBossPointsNeeded, requeiredPoints = GuildBossPointsNeeded };
		}

		private static int GuildBossMarks(double damage)
		{
			int points = 0;
			foreach (m.GuildBossMarkConfig mark in Configs.Rows<m.GuildBossMarkConfig>("GuildBossMarkConfig"))
			{
				if (damage >= mark.Damage)
				{
					points = Math.Max(points, mark.Point);
				}
			}
			return points;
		}

		/// <summary>
		/// The box of the first place (GuildBossRankConfig): its "type:id:num" reward.
		/// </summary>
		private static string GuildBossBox()
		{
			return Configs.Rows<m.GuildBossRankConfig>("GuildBossRankConfig").Find(c => c.RankFrom <= 1 && 1 <= c.RankTo).Reward;
		}
	}
}
