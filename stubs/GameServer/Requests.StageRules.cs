// Stand-in for the game's server: the stage bosses by the client's configs. A boss's rank and stage
// give its DifficultyConfig row (StageRankConfig's DifficultyBase plus BigStageConfig's
// Difficulty) and drops (that row's DropGroupID of SmallStageConfig's RelatedDropGroupID, what
// the detail screen shows) and SmallStageConfig's boss and level; its tries a day are
// SmallStageConfig's ChallengeTimes, a bought batch
// costs ConsumeConfig's BuySingleBossTimesConsume; the stages open in the order of
// StageRankConfig's ContainingBigStageID and BigStageConfig's ContainingSmallStage, the next rank
// after the last. As the client does: a fight or a sweep costs 5 stamina (the detail screen's
// check) and a win's stars are rated by the kill time (over 10 s one, over 5 s two, else three).
// Its own rule, where nothing in the client names one: a boss's experience is player.json's
// bossExp.
using System;
using System.Collections.Generic;
using System.Reflection;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		const int STAGE_STAMINA = 5;

		// A boss's record of a rank: its best stars, the tries used and the batches bought today.
		private class BossRecord
		{
			public int Star;
			public int Times;
			public int BuyTimes;
		}

		private static readonly Dictionary<long, BossRecord> sBossRecords = new Dictionary<long, BossRecord>();
		// The furthest stage opened: its rank and small stage (0: the player's first stage).
		private static int sOpenedRank = 1;
		private static int sOpenedStage;

		private static BossRecord Record(int rank, int stage)
		{
			BossRecord record;
			long key = (long)rank * 1000000 + stage;
			if (!sBossRecords.TryGetValue(key, out record))
			{
				record = new BossRecord();
				sBossRecords[key] = record;
			}
			return record;
		}

		private static m.SmallStageConfig SmallStage(int id)
		{
			return Configs.Rows<m.SmallStageConfig>("SmallStageConfig").Find(c => c.ID == id) ?? new m.SmallStageConfig { ID = id, RelatedDropGroupID = 1 };
		}

		private static m.BigStageConfig BigStageOf(int smallStage)
		{
			return Configs.Rows<m.BigStageConfig>("BigStageConfig").Find(c => Ids(c.ContainingSmallStage).Contains(smallStage));
		}

		private static m.StageRankConfig StageRank(int rank)
		{
			return Configs.Rows<m.StageRankConfig>("StageRankConfig").Find(c => c.RankID == rank);
		}

		private static List<int> Ids(string list)
		{
			List<int> ids = new List<int>();
			foreach (string id in (list ?? "").Split(';'))
			{
				int value;
				if (int.TryParse(id, out value))
				{
					ids.Add(value);
				}
			}
			return ids;
		}

		/// <summary>
		/// The DifficultyConfig id a stage of a rank is fought at.
		/// </summary>
		private static int StageDifficulty(int rank, int stage)
		{
			m.StageRankConfig rankConfig = StageRank(rank);
			m.BigStageConfig big = BigStageOf(stage);
			return (rankConfig == null ? 0 : rankConfig.DifficultyBase) + (big == null ? 1 : big.Difficulty);
		}

		/// <summary>
		/// What beating a stage's boss drops (item id, number), as the detail screen shows it.
		/// </summary>
		private static List<KeyValuePair<int, double>> StageDrops(int rank, int stage)
		{
			int difficulty = StageDifficulty(rank, stage);
			m.DifficultyConfig row = Configs.Rows<m.DifficultyConfig>("DifficultyConfig").Find(c => c.ID == difficulty);
			PropertyInfo group = typeof(m.DifficultyConfig).GetProperty("DropGroupID" + SmallStage(stage).RelatedDropGroupID);
			return row == null || group == null ? new List<KeyValuePair<int, double>>() : Rewards((string)group.GetValue(row));
		}

		/// <summary>
		/// A config's "type:id:num;..." list as (id, num).
		/// </summary>
		private static List<KeyValuePair<int, double>> Rewards(string list)
		{
			List<KeyValuePair<int, double>> items = new List<KeyValuePair<int, double>>();
			foreach (string entry in (list ?? "").Split(';'))
			{
				string[] parts = entry.Split(':');
				int id;
				double num;
				if (parts.Length == 3 && int.TryParse(parts[1], out id) && double.TryParse(parts[2], out num))
				{
					items.Add(new KeyValuePair<int, double>(id, num));
				}
			}
			return items;
		}

		/// <summary>
		/// The stage after a small stage of a rank: the next in its big stage, else the first of the
		/// rank's next big stage, else the first of the next rank; the stage itself after the last.
		/// </summary>
		private static void NextStage(int rank, int stage, out int nextRank, out int nextBig, out int nextStage)
		{
			m.BigStageConfig big = BigStageOf(stage);
			nextRank = rank;
			nextBig = big == null ? 1 : big.ID;
			nextStage = stage;
			if (big == null)
			{
				return;
			}
			List<int> smalls = Ids(big.ContainingSmallStage);
			int at = smalls.IndexOf(stage);
			if (at + 1 < smalls.Count)
			{
				nextStage = smalls[at + 1];
				return;
			}
			for (int r = rank; StageRank(r) != null; r++)
			{
				List<int> bigs = Ids(StageRank(r).ContainingBigStageID);
				int from = r == rank ? bigs.IndexOf(big.ID) + 1 : 0;
				for (int i = from; i < bigs.Count; i++)
				{
					m.BigStageConfig candidate = Configs.Rows<m.BigStageConfig>("BigStageConfig").Find(c => c.ID == bigs[i]);
					List<int> first = candidate == null ? new List<int>() : Ids(candidate.ContainingSmallStage);
					if (first.Count > 0)
					{
						nextRank = r;
						nextBig = candidate.ID;
						nextStage = first[0];
						return;
					}
				}
			}
		}

		private static long StageOrder(int rank, int stage)
		{
			m.BigStageConfig big = BigStageOf(stage);
			return (long)rank * 1000000000L + (big == null ? 0 : big.ID) * 100000L + stage;
		}

		private static void SendStamina(Session s)
		{
			s.Send(MsgType.S2C_HUMAN_STAMINA_CHANGE, new StaminaChangeProto { stamina = s.Player.Stamina, lastStaminaUseTime = Player.Now() });
		}

		/// <summary>
		/// The boss fight begins: 5 stamina and a try of the day, refused without them.
		/// </summary>
		private static void Boss(Player p, Player.Stage stage, int rankId, StageBossBattleInfoProto r, Session s)
		{
			BossRecord record = Record(rankId, stage.Id);
			r.stageId = stage.Id;
			r.rankId = rankId;
			if (p.Stamina < STAGE_STAMINA || record.Times >= SmallStage(stage.Id).ChallengeTimes)
			{
				r.result = FAILED;
				return;
			}
			p.Stamina -= STAGE_STAMINA;
			SendStamina(s);
			record.Times++;
			p.BossBattleTimes++;
			r.difficulty = StageDifficulty(rankId, stage.Id);
			r.enemyId = SmallStage(stage.Id).BossID;
			r.enemyLevel = SmallStage(stage.Id).MonsterLevel;
			r.exp = p.BossExp;
			foreach (KeyValuePair<int, double> drop in StageDrops(rankId, stage.Id))
			{
				if (drop.Key == 1)
				{
					r.gold += drop.Value;
				}
				else
				{
					r.items.Add(Item(drop.Key, drop.Value));
				}
			}
		}

		/// <summary>
		/// A boss beaten (result 1) pays its drops and experience, keeps the best stars and opens the
		/// next stage; a loss keeps the stars.
		/// </summary>
		private static void BossEnd(Session s, Player.Stage stage, StageBattleEndRequestProto q, StageBossBattleResultProto r)
		{
			Player p = s.Player;
			BossRecord record = Record(q.rankId, stage.Id);
			int nextRank, nextBig, nextStage;
			NextStage(q.rankId, stage.Id, out nextRank, out nextBig, out nextStage);
			r.stageId = q.stageId;
			r.rankId = q.rankId;
			r.nextRankId = nextRank;
			r.nextSmallStageId = nextStage;
			r.nextBigStageId = nextBig;
			if (q.result == 1)
			{
				foreach (KeyValuePair<int, double> drop in StageDrops(q.rankId, stage.Id))
				{
					s.Give(drop.Key, drop.Value);
				}
				s.GiveExp(p.BossExp);
				r.star = q.battleTime > 10000 ? 1 : q.battleTime > 5000 ? 2 : 3;
				record.Star = Math.Max(record.Star, r.star);
				if (StageOrder(nextRank, nextStage) > StageOrder(sOpenedRank, OpenedStageId(p)))
				{
					sOpenedRank = nextRank;
					sOpenedStage = nextStage;
				}
				p.CurrentStageId = p.GetStage(nextStage).Id;
				p.CurrentRankId = nextRank;
				p.StageProgress = 0;
			}
			r.maxStar = record.Star;
			r.stageTimes = record.Times;
			r.battleTimes = p.BossBattleTimes;
		}

		private static int OpenedStageId(Player p)
		{
			return sOpenedStage != 0 ? sOpenedStage : (p.Stages.Count > 0 ? p.Stages[0].Id : 0);
		}

		/// <summary>
		/// Sweeping a boss beaten with three stars: its drops as many times as asked, each a try and
		/// 5 stamina.
		/// </summary>
		private static void Sweep(Session s, Player.Stage stage, IntIntIntProto q, StageBossClearResultProto r)
		{
			Player p = s.Player;
			BossRecord record = Record(q.intValue2, stage.Id);
			int times = Math.Max(1, q.intValue3);
			r.stageId = stage.Id;
			r.rankId = q.intValue2;
			if (record.Star < 3 || record.Times + times > SmallStage(stage.Id).ChallengeTimes || p.Stamina < STAGE_STAMINA * times)
			{
				r.result = FAILED;
				return;
			}
			p.Stamina -= STAGE_STAMINA * times;
			SendStamina(s);
			record.Times += times;
			p.BossBattleTimes += times;
			r.bossId = SmallStage(stage.Id).BossID;
			r.bossLevel = SmallStage(stage.Id).MonsterLevel;
			r.exp = p.BossExp * times;
			foreach (KeyValuePair<int, double> drop in StageDrops(q.intValue2, stage.Id))
			{
				s.Give(drop.Key, drop.Value * times);
				r.items.Add(Item(drop.Key, drop.Value * times));
				if (drop.Key == 1)
				{
					r.gold += drop.Value * times;
				}
			}
			s.GiveExp(r.exp);
			r.battleTimes = p.BossBattleTimes;
			r.stageTimes = record.Times;
		}

		/// <summary>
		/// A batch of a boss's tries bought (the detail screen's offer): the tries of the day start
		/// again, for ConsumeConfig's price of the batch.
		/// </summary>
		private static void BuyBossTimes(Session s, IntIntProto q, BuyBossTimesResponseProto r)
		{
			BossRecord record = Record(q.intValue2, q.intValue1);
			r.stageID = q.intValue1;
			r.rankID = q.intValue2;
			m.ConsumeConfig price = Consume(record.BuyTimes + 1);
			if (price == null || !s.Spend(2, price.BuySingleBossTimesConsume))
			{
				r.result = NO_DIAMONDS;
				return;
			}
			record.BuyTimes++;
			record.Times = 0;
			r.battleTimes = record.Times;
			r.buyTimes = record.BuyTimes;
		}

		/// <summary>
		/// ConsumeConfig's prices of the n-th buy of a day; past the table, the last row's (as the
		/// client reads it).
		/// </summary>
		private static m.ConsumeConfig Consume(int n)
		{
			List<m.ConsumeConfig> rows = Configs.Rows<m.ConsumeConfig>("ConsumeConfig");
			m.ConsumeConfig last = null;
			foreach (m.ConsumeConfig row in rows)
			{
				if (row.ConsumeTimes == n)
				{
					return row;
				}
				if (last == null || row.ConsumeTimes > last.ConsumeTimes)
				{
					last = row;
				}
			}
			return last;
		}

		/// <summary>
		/// The login's boss records: each stage fought, by rank and big stage.
		/// </summary>
		private static BossStageInfoProto BuildBossInfo()
		{
			BossStageInfoProto info = new BossStageInfoProto();
			foreach (KeyValuePair<long, BossRecord> entry in sBossRecords)
			{
				int rank = (int)(entry.Key / 1000000);
				int stage = (int)(entry.Key % 1000000);
				m.BigStageConfig big = BigStageOf(stage);
				int bigId = big == null ? 1 : big.ID;
				BossBigStageProto bigInfo = info.bigStages.Find(b => b.rankID == rank && b.bigStageID == bigId);
				if (bigInfo == null)
				{
					bigInfo = new BossBigStageProto { rankID = rank, bigStageID = bigId };
					info.bigStages.Add(bigInfo);
				}
				bigInfo.smallStages.Add(new BossSmallStageProto { stageID = stage, star = entry.Value.Star, times = entry.Value.Times, buyTimes = entry.Value.BuyTimes });
			}
			return info;
		}

		/// <summary>
		/// The stars won in a big stage of a rank.
		/// </summary>
		private static int StarsWon(int rank, int bigStage)
		{
			int stars = 0;
			m.BigStageConfig big = Configs.Rows<m.BigStageConfig>("BigStageConfig").Find(c => c.ID == bigStage);
			foreach (int stage in big == null ? new List<int>() : Ids(big.ContainingSmallStage))
			{
				stars += Record(rank, stage).Star;
			}
			return stars;
		}
	}
}
