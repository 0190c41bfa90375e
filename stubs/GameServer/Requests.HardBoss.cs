// Stand-in for the game's server: the hard-mode (death mode) bosses of the level select screen,
// asked for by rank and big stage: the fight's begin and end, and the sweep of a boss beaten with
// three stars. Each fight and each sweep costs 5 stamina, as the normal stage's boss does (the
// detail screen checks for it before both).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		private static void HardBoss()
		{
			// The boss of an open big stage with fights left, and what beating it gives.
			Answer<IntIntProto, StageBossBattleInfoProto>(MsgType.C2S_HARDSTAGE_BATTLEBEGIN, MsgType.S2C_HARDSTAGE_BOSS_INFO, (s, q, r) =>
			{
				Player p = s.Player;
				Player.HardBoss boss = p.GetHardBoss(q.intValue2, q.intValue1);
				r.stageId = q.intValue1;
				r.rankId = q.intValue2;
				if (boss == null || !boss.Open || boss.Times >= boss.ChallengeTimes + boss.BuyTimes || p.Stamina < STAGE_STAMINA)
				{
					r.result = FAILED;
					return;
				}
				p.Stamina -= STAGE_STAMINA;
				SendStamina(s);
				r.difficulty = boss.Difficulty;
				r.enemyId = boss.BossId;
				r.enemyLevel = 100;
				r.gold = p.BossGold;
				r.exp = p.BossExp;
				foreach (KeyValuePair<int, double> drop in boss.Drops)
				{
					r.items.Add(Item(drop.Key, drop.Value));
				}
			});
			// The end (result 1; 0 is a fight left, which changes nothing): a kill (the battle's own
			// result 1) counts a fight, keeps the best stars (by the HP left, as the client rates it:
			// over 90% three, over 50% two, else one), pays the drops, gold and experience, and opens
			// the next big stage; the player's death is a failure, which starts the wait before the
			// next try. The record is the big stage's first small stage.
			Answer<StageBattleEndRequestProto, StageBossBattleResultProto>(MsgType.C2S_HARDSTAGE_BATTLEEND, MsgType.S2C_HARDSTAGE_BOSS_RESULT, (s, q, r) =>
			{
				Player p = s.Player;
				Player.HardBoss boss = p.GetHardBoss(q.rankId, q.stageId);
				if (boss == null || !boss.Open)
				{
					r.result = FAILED;
					return;
				}
				r.stageId = boss.Stage;
				r.rankId = boss.Rank;
				r.nextRankId = boss.Rank;
				r.nextBigStageId = boss.Big;
				r.nextSmallStageId = boss.Stage;
				BattleDetailInfoProto battle = q.battleInfo;
				if (q.result == 1 && battle.battleResult == 1)
				{
					double hpLeft = battle.personInfo != null && battle.personInfo.HP > 0 ? battle.remainingHP / battle.personInfo.HP : 0;
					r.star = hpLeft > 0.9 ? 3 : hpLeft > 0.5 ? 2 : 1;
					boss.Star = Math.Max(boss.Star, r.star);
					boss.Times++;
					foreach (KeyValuePair<int, double> drop in boss.Drops)
					{
						s.Give(drop.Key, drop.Value);
					}
					s.Give(1, p.BossGold);
					s.GiveExp(p.BossExp);
					Player.HardBoss next = p.GetHardBoss(boss.NextRank, boss.NextBig);
					if (next != null)
					{
						next.Open = true;
						r.nextRankId = next.Rank;
						r.nextBigStageId = next.Big;
						r.nextSmallStageId = next.Stage;
					}
				}
				else if (q.result == 1)
				{
					p.HardFailTime = Player.Now();
					p.HardFailsToday++;
				}
				r.maxStar = boss.Star;
				r.stageTimes = boss.Times;
				r.battleTimes = boss.Times;
				r.lastChallengeFailTime = p.HardFailTime;
				r.hardStageFailTimesToday = p.HardFailsToday;
			});
			// Sweeping a boss beaten with three stars: its drops as many times as asked, each a fight
			// and 5 stamina.
			Answer<IntIntIntProto, StageBossClearResultProto>(MsgType.C2S_HARDSTAGE_BOSS_CLEAR, MsgType.S2C_HARDSTAGE_BOSS_CLEAR, (s, q, r) =>
			{
				Player p = s.Player;
				Player.HardBoss boss = p.GetHardBoss(q.intValue2, q.intValue1);
				int times = Math.Max(1, q.intValue3);
				r.stageId = q.intValue1;
				r.rankId = q.intValue2;
				if (boss == null || boss.Star < 3 || boss.Times + times > boss.ChallengeTimes + boss.BuyTimes || p.Stamina < STAGE_STAMINA * times)
				{
					r.result = FAILED;
					return;
				}
				p.Stamina -= STAGE_STAMINA * times;
				SendStamina(s);
				boss.Times += times;
				r.bossId = boss.BossId;
				r.bossLevel = 100;
				r.stageTimes = boss.Times;
				r.battleTimes = boss.Times;
				foreach (KeyValuePair<int, double> drop in boss.Drops)
				{
					s.Give(drop.Key, drop.Value * times);
					r.items.Add(Item(drop.Key, drop.Value * times));
				}
			});
		}

		/// <summary>
		/// The login's hard-mode part: the records of the open big stages, the last failure.
		/// </summary>
		private static HardStageProto BuildHardStage(Player p)
		{
			HardStageProto hard = new HardStageProto { hardBossInfo = new BossStageInfoProto(), lastChallengeFailTime = p.HardFailTime, failTimesToday = p.HardFailsToday };
			foreach (Player.HardBoss boss in p.HardBosses.FindAll(h => h.Open))
			{
				BossBigStageProto big = new BossBigStageProto { rankID = boss.Rank, bigStageID = boss.Big };
				big.smallStages.Add(new BossSmallStageProto { stageID = boss.Stage, star = boss.Star, times = boss.Times, buyTimes = boss.BuyTimes });
				hard.hardBossInfo.bigStages.Add(big);
			}
			return hard;
		}
	}
}
