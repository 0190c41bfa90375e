// Stand-in for the game's server: the arena's fights, ranks, power and opponents, the rankings
// (C2S_RANKLIST) and the hero draw's ranking. Rules of its own, where the client's code and configs
// name none: a side's arena power (below), who wins and the replay, the place of a player not yet
// ranked, the 10 arena tokens a win, and the other players' results (player.json's opponents,
// with their arena formations).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The player's damage done to wanted bosses, summed for the rankings.
		private static double sWantedDamage;
		// The rankings by RankType (1 the arena, by its ranks): the opponents' Scores key of each.
		private static readonly string[] sRankLists = { null, null, "ladder", "wanted", "survivor", "guildBoss", "skill" };
		const string HERO_DRAW_LIST = "heroDraw";
		const int RANK_TYPE_WANTED = 3;

		private static void ArenaAndRankings()
		{
			// A fight is won by the side of the higher arena power (the player's on a tie). A win over
			// a better-ranked opponent takes its rank and the opponent takes the player's old one
			// (one past the others' when the player had none); a win gives arena tokens. A day has
			// 5 fights and those bought (Requests.BuyTimes.cs).
			Answer<IntValueProto, StartArenaResponseProto>(MsgType.C2S_START_ARENA, MsgType.S2C_START_ARENA, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Opponent opponent = p.Opponents.Find(o => o.Id == q.value);
				if (opponent == null || p.ArenaBattleTimes >= TimesAllowed(p, ARENA))
				{
					r.result = FAILED;
					return;
				}
				p.ArenaBattleTimes++;
				double mine = ArenaPower(p);
				double theirs = ArenaPower(opponent);
				r.isWin = mine >= theirs;
				if (r.isWin)
				{
					int old = p.ArenaRank > 0 ? p.ArenaRank : p.Opponents.Count + 1;
					if (opponent.Rank < old)
					{
						p.ArenaRank = opponent.Rank;
						opponent.Rank = old;
						p.Opponents.Sort((a, b) => a.Rank.CompareTo(b.Rank));
					}
					p.ArenaToken += ArenaWinTokens;
					s.Send(MsgType.S2C_ARENAATOKEN, new ArenaTokenChangeProto { arenaToken = p.ArenaToken });
				}
				r.rank = p.ArenaRank;
				r.battleTimes = TriesShown(p, ARENA);
				p.Opponents.ForEach(o => r.opponents.Add(BuildOpponent(o)));
				r.battleInfo = ArenaReplay(ArenaSlots(p), mine, opponent.Retinues, theirs, r.isWin);
			});
			// A refresh lists the others again, by rank (there are no more of them to pick from).
			Answer<Nothing, RefreshOpponentResponseProto>(MsgType.C2S_REFRESH_OPPONENT, MsgType.S2C_REFRESH_OPPONENT, (s, q, r) =>
			{
				s.Player.Opponents.ForEach(o => r.opponents.Add(BuildOpponent(o)));
			});

			// A ranking lists the players with a result in it, the best first; the wanted bosses'
			// screen reads the player's own row first (rank 0 when not listed).
			Answer<IntValueProto, RankListResponseProto>(MsgType.C2S_RANKLIST, MsgType.S2C_RANKLIST, (s, q, r) =>
			{
				Player p = s.Player;
				List<RankListDetailProto> rows = q.value == 1 ? ArenaRanking(p) : q.value > 1 && q.value < sRankLists.Length ? Ranking(p, sRankLists[q.value]) : new List<RankListDetailProto>();
				r.rankType = q.value;
				if (q.value == RANK_TYPE_WANTED)
				{
					r.details.Add(rows.Find(row => row.playerId == p.Id) ?? RankRow(0, p.Id, p.Name, p.Level, p.Reborns, p.IsMale, ArenaPower(p), 0));
				}
				r.details.AddRange(rows);
			});
		}

		// ---- arena power ----

		/// <summary>
		/// A retinue's part of its side's arena power: BattleLogic's factor of one retinue (LV * LV
		/// times EntourageRankConfig's and EntourageRaiseConfig's AttributeMultiplier of its rank and
		/// star) times the sum of its EntourageConfig hp, dps and hps multipliers, rounded.
		/// </summary>
		private static double RetinuePower(Player.Retinue x)
		{
			m.EntourageConfig config = Configs.Rows<m.EntourageConfig>("EntourageConfig").Find(c => c.ID == x.Id);
			m.EntourageRankConfig rank = Configs.Rows<m.EntourageRankConfig>("EntourageRankConfig").Find(c => c.RankID == x.Rank);
			m.EntourageRaiseConfig raise = Configs.Rows<m.EntourageRaiseConfig>("EntourageRaiseConfig").Find(c => c.RaiseID == x.Star);
			if (config == null || rank == null || raise == null)
			{
				return 0;
			}
			return Math.Round((double)x.Level * x.Level * rank.AttributeMultiplier * raise.AttributeMultiplier * ((double)config.hpMultiplier + config.dpsMultiplier + config.hpsMultiplier));
		}

		/// <summary>
		/// The retinues of the player's arena formation (the main one's until it is changed), slot
		/// by slot, null for an empty slot.
		/// </summary>
		private static List<Player.Retinue> ArenaSlots(Player p)
		{
			return Slots(p, p.ArenaFormation ?? p.Formation);
		}

		private static List<Player.Retinue> Slots(Player p, List<int> formation)
		{
			List<Player.Retinue> slots = new List<Player.Retinue>();
			foreach (int id in formation)
			{
				slots.Add(id == 0 ? null : p.GetRetinue(id));
			}
			return slots;
		}

		/// <summary>
		/// A side's arena power: its master's battle power (the player's as the client last reported
		/// it, player.json's until then) and its formation's retinues' parts.
		/// </summary>
		private static double SidePower(double master, List<Player.Retinue> slots)
		{
			double power = master;
			slots.ForEach(x => power += x == null ? 0 : RetinuePower(x));
			return power;
		}

		private static double ArenaPower(Player p)
		{
			return SidePower(p.BattlePower, ArenaSlots(p));
		}

		private static double ArenaPower(Player.Opponent o)
		{
			return SidePower(o.BattlePower, o.Retinues);
		}

		/// <summary>
		/// The arena power label's number (BattlePowerType.Arena), sent whenever it may have changed.
		/// </summary>
		private static void SendArenaPower(Session s)
		{
			s.Send(MsgType.S2C_BATTLEPOWER_CHANGE, new BattlePowerChangeProto { type = 1, battlePower = ArenaPower(s.Player) });
		}

		private static List<RetinueInfoProto> ArenaRetinueInfos(List<Player.Retinue> slots)
		{
			List<RetinueInfoProto> infos = new List<RetinueInfoProto>();
			for (int slot = 0; slot < slots.Count; slot++)
			{
				Player.Retinue x = slots[slot];
				if (x != null)
				{
					double power = RetinuePower(x);
					infos.Add(new RetinueInfoProto { formationId = slot, retinueId = x.Id, hp = power * 10, secondDamage = power, lv = x.Level, rank = x.Rank, raise = x.Star });
				}
			}
			return infos;
		}

		private static List<RetinueFormationProto> ArenaFormationOf(List<Player.Retinue> slots)
		{
			List<int> ids = new List<int>();
			slots.ForEach(x => ids.Add(x == null ? 0 : x.Id));
			return Formation(ids);
		}

		/// <summary>
		/// The replay of an arena fight: three rounds; each master starts with ten times its side's
		/// power in hit points; the winner's blows take a third of the loser's a round (the third
		/// what is left), the loser's that much scaled by its share of both powers, so the loser
		/// falls in the third round and its retinues with it, each hit for its hit points in that
		/// round's per-second damage.
		/// </summary>
		private static ArenaBattleInfoProto ArenaReplay(List<Player.Retinue> mySlots, double myPower, List<Player.Retinue> enemySlots, double enemyPower, bool isWin)
		{
			ArenaBattleInfoProto battle = Proto.New<ArenaBattleInfoProto>();
			battle.myArenaRetinueInfoList.AddRange(ArenaRetinueInfos(mySlots));
			battle.enemyArenaRetinueInfoList.AddRange(ArenaRetinueInfos(enemySlots));
			double myHP = Math.Max(1, myPower * 10);
			double enemyHP = Math.Max(1, enemyPower * 10);
			double loserHP = isWin ? enemyHP : myHP;
			double winnerBlow = loserHP / 3;
			double loserBlow = winnerBlow * Math.Min(myPower, enemyPower) / Math.Max(1, myPower + enemyPower);
			for (int round = 1; round <= 3; round++)
			{
				ArenaBattleInfoDetailProto detail = Proto.New<ArenaBattleInfoDetailProto>();
				detail.round = round;
				detail.myHP = myHP;
				detail.enemyHP = enemyHP;
				detail.myRetinueFormationList.AddRange(ArenaFormationOf(mySlots));
				detail.enemyRetinueFormationList.AddRange(ArenaFormationOf(enemySlots));
				double blow = round < 3 ? winnerBlow : isWin ? enemyHP : myHP;
				detail.myMasterDamage = isWin ? blow : loserBlow;
				detail.enemyMasterDamage = isWin ? loserBlow : blow;
				if (round == 3)
				{
					// Positions 0 to 9 are the left side's hits on the right's slots, 10 to 19 the right's on the left's.
					foreach (RetinueInfoProto fallen in isWin ? battle.enemyArenaRetinueInfoList : battle.myArenaRetinueInfoList)
					{
						detail.secondDamageList.Add(new ArenaBattleDamageProto { enemyPosition = isWin ? fallen.formationId : fallen.formationId + 10, damage = fallen.hp });
						(isWin ? detail.enemySecondDmageDeadRetinueList : detail.mySecondDamageDeadRetinueList).Add(fallen.formationId);
					}
				}
				battle.arenaBattleInfoDetailList.Add(detail);
				myHP = Math.Max(0, myHP - detail.enemyMasterDamage);
				enemyHP = Math.Max(0, enemyHP - detail.myMasterDamage);
			}
			battle.finalStatus = new ArenaBattleFinalStatusProto { myHP = isWin ? myHP : 0, enemyHP = isWin ? 0 : enemyHP };
			battle.finalStatus.myFormationList.AddRange(ArenaFormationOf(isWin ? mySlots : new List<Player.Retinue>()));
			battle.finalStatus.enemyFormationList.AddRange(ArenaFormationOf(isWin ? new List<Player.Retinue>() : enemySlots));
			return battle;
		}

		// ---- rankings ----

		private static RankListDetailProto RankRow(int rank, int id, string name, int level, int reborns, bool isMale, double power, double score)
		{
			RankListDetailProto row = Proto.New<RankListDetailProto>();
			row.rank = rank;
			row.playerId = id;
			row.playerName = name;
			row.playerLevel = level;
			row.reborns = reborns;
			row.isMale = isMale;
			row.battlePower = power;
			row.damage = score;
			return row;
		}

		/// <summary>
		/// The arena's ranks: the others and the player once ranked.
		/// </summary>
		private static List<RankListDetailProto> ArenaRanking(Player p)
		{
			List<RankListDetailProto> rows = new List<RankListDetailProto>();
			if (p.ArenaRank > 0)
			{
				rows.Add(RankRow(p.ArenaRank, p.Id, p.Name, p.Level, p.Reborns, p.IsMale, ArenaPower(p), 0));
			}
			p.Opponents.ForEach(o => rows.Add(RankRow(o.Rank, o.Id, o.Name, o.Level, 0, o.IsMale, ArenaPower(o), 0)));
			rows.Sort((a, b) => a.rank.CompareTo(b.rank));
			return rows;
		}

		/// <summary>
		/// The player's own result in a ranking: the ladder's best damage, the damage done to wanted
		/// bosses, the survivor trial's best wave, the damage done to the guild boss, the skill
		/// battle's best damage, the hero draw's score.
		/// </summary>
		private static double OwnScore(string list)
		{
			switch (list)
			{
				case "ladder": return sLadderHighest;
				case "wanted": return sWantedDamage;
				case "survivor": return sSurvivorBestWave;
				case "guildBoss": return sPlayer.GuildBossDamage;
				case "skill": return sSkillBestDamage;
				case HERO_DRAW_LIST: return sHeroScore;
			}
			return 0;
		}

		/// <summary>
		/// A ranking by result: the player and the others with a result above 0, the highest first
		/// (the player before an equal other).
		/// </summary>
		private static List<RankListDetailProto> Ranking(Player p, string list)
		{
			List<RankListDetailProto> rows = new List<RankListDetailProto>();
			double own = OwnScore(list);
			if (own > 0)
			{
				RankListDetailProto row = RankRow(0, p.Id, p.Name, p.Level, p.Reborns, p.IsMale, ArenaPower(p), own);
				row.hitNum = list == "skill" ? sSkillBestHits : 0;
				rows.Add(row);
			}
			foreach (Player.Opponent o in p.Opponents)
			{
				double score;
				if (o.Scores.TryGetValue(list, out score) && score > 0)
				{
					rows.Add(RankRow(0, o.Id, o.Name, o.Level, 0, o.IsMale, ArenaPower(o), score));
				}
			}
			// A stable sort, so the player stays before an equal other.
			List<RankListDetailProto> sorted = new List<RankListDetailProto>(rows);
			sorted.Sort((a, b) => b.damage != a.damage ? b.damage.CompareTo(a.damage) : rows.IndexOf(a).CompareTo(rows.IndexOf(b)));
			for (int i = 0; i < sorted.Count; i++)
			{
				sorted[i].rank = i + 1;
			}
			return sorted;
		}

		/// <summary>
		/// The player's place in a ranking, 0 when not in it.
		/// </summary>
		private static int OwnRank(Player p, string list)
		{
			RankListDetailProto row = Ranking(p, list).Find(x => x.playerId == p.Id);
			return row == null ? 0 : row.rank;
		}

		/// <summary>
		/// The hero draw's ranking (S2C_ACTIVITY_RANK_INFO), sent with its page and after each draw.
		/// </summary>
		private static void SendHeroDrawRanking(Session s)
		{
			ActivityRankResponseProto info = new ActivityRankResponseProto { myRank = OwnRank(s.Player, HERO_DRAW_LIST), myScore = sHeroScore };
			info.rankList.AddRange(Ranking(s.Player, HERO_DRAW_LIST));
			s.Send(MsgType.S2C_ACTIVITY_RANK_INFO, info);
		}
	}
}
