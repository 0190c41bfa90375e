// Stand-in for the game's server: the answers of the other fights (the damage ladder, the survivor
// trial, the guild boss).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The damage ladder's best damage so far.
		private static double sLadderHighest;
		private static int sLadderTimes;
		// The survivor trial: the best wave and the seconds held in it, tries left, the wave fought.
		private static int sSurvivorBestWave;
		private static int sSurvivorBestTime;
		private static int sSurvivorRestTimes = 3;
		private static int sSurvivorWave;
		// The guild boss the guild has set as its target (the boss its level 1 opens, GuildRankConfig),
		// and the fights left today.
		private const int GuildBossInstance = 1;
		private static int sGuildBossChallengeTimes = 3;

		private static void Fights2()
		{
			// The damage ladder: entering shows the best damage, a start counts a try, the end keeps
			// the best.
			Answer<Nothing, EventDamageEnterResponseProto>(MsgType.C2S_ENTER_DAMAGE, MsgType.S2C_ENTER_DAMAGE, (s, q, r) => r.highestDamage = sLadderHighest);
			Answer<Nothing, EventDamageStartResponseProto>(MsgType.C2S_START_DAMAGE, MsgType.S2C_START_DAMAGE, (s, q, r) => r.battleTimes = ++sLadderTimes);
			Answer<EventDamageEndRequestProto, EventDamageEndResponseProto>(MsgType.C2S_END_DAMAGE, MsgType.S2C_END_DAMAGE, (s, q, r) =>
			{
				sLadderHighest = Math.Max(sLadderHighest, q.damage);
				// The ladder's place in its ranking (S2C_RANK_CHANGE's type 1), as its screen shows it.
				s.Send(MsgType.S2C_RANK_CHANGE, new RankPersonProto { type = 1, rank = OwnRank(s.Player, "ladder"), value = sLadderHighest });
			});

			// The survivor trial: a start spends a try and sends the first wave, each wave won sends
			// the next (the bosses of the waves in turn, the altar between them), the failure keeps
			// the record (the wave reached, then the longer time held).
			On(MsgType.C2S_SURVIVAL_ENTER, s => s.Send(MsgType.S2C_SURVIVAL_ENTER, new SurvivalProto { bestWave = sSurvivorBestWave, bestTime = sSurvivorBestTime, restTimes = sSurvivorRestTimes }));
			Answer<Nothing, SurvivalBattleBeginResponseProto>(MsgType.C2S_SURVIVAL_BATTLE_BEGIN, MsgType.S2C_SURVIVAL_BATTLE_BEGIN, (s, q, r) =>
			{
				if (sSurvivorRestTimes <= 0)
				{
					r.result = FAILED;
					return;
				}
				sSurvivorRestTimes--;
				sSurvivorWave = 1;
				r.wave = SurvivorWave(sSurvivorWave);
			});
			Answer<SurvivalBattleEndRequestProto, SurvivalBattleEndResponseProto>(MsgType.C2S_SURVIVAL_BATTLE_END, MsgType.S2C_SURVIVAL_BATTLE_END, (s, q, r) => r.wave = SurvivorWave(++sSurvivorWave));
			On<SurvivalBattleEndRequestProto>(MsgType.C2S_SURVIVAL_FAIL_BATTLE, (s, q) =>
			{
				// A failure the moment a wave was won (time -1) held the whole 15 s of the wave before.
				int wave = q.battleTime < 0 ? sSurvivorWave - 1 : sSurvivorWave;
				int seconds = q.battleTime < 0 ? 15 : (int)(q.battleTime / 1000);
				if (wave > sSurvivorBestWave || (wave == sSurvivorBestWave && seconds > sSurvivorBestTime))
				{
					sSurvivorBestWave = wave;
					sSurvivorBestTime = seconds;
				}
				s.Send(MsgType.S2C_SURVIVAL_FAIL_BATTLE, Int(0));
			});

			// The guild boss: the guild's target (status 1, open to fights) and the fights left; a
			// fight spends one, its damage earns the contribution points of the highest damage mark
			// it reaches (GuildBossMarkConfig).
			On(MsgType.C2S_UNION_BOSS_INFO, s =>
			{
				GuildBossListProto list = new GuildBossListProto { guildId = s.Player.UnionId, challengeTimes = sGuildBossChallengeTimes };
				list.bosses.Add(GuildBoss());
				s.Send(MsgType.S2C_UNION_BOSS_INFO, list);
			});
			Answer<IntValueProto, GuildBossBeginBattleResponseProto>(MsgType.C2S_GUILDBOSS_BEGIN, MsgType.S2C_GUILDBOSS_BEGIN, (s, q, r) =>
			{
				if (q.value != GuildBossInstance || sGuildBossChallengeTimes <= 0)
				{
					r.result = FAILED;
					return;
				}
				r.bossInfo = GuildBoss();
			});
			Answer<GuildBossEndBattleRequestProto, GuildBossEndBattleResponseProto>(MsgType.C2S_GUILDBOSS_END, MsgType.S2C_GUILDBOSS_END, (s, q, r) =>
			{
				sGuildBossChallengeTimes--;
				sGuildBossDamage += q.damage;
				r.newDamage = q.damage;
				r.contributionPoints = GuildBossMarks(q.damage);
				r.challengeTimes = sGuildBossChallengeTimes;
			});
		}

		private static UnionBossProto GuildBoss()
		{
			return new UnionBossProto { instID = GuildBossInstance, bossID = 1003, level = 10, status = 1, needGuildLevel = 1, requeiredPoints = 100 };
		}

		// The damage marks (damage reached, points): those of GuildBossMarkConfig.
		private static readonly double[] GuildBossMarkDamage = { 10000, 100000, 1000000 };
		private static readonly int[] GuildBossMarkPoints = { 1, 5, 20 };

		private static int GuildBossMarks(double damage)
		{
			int points = 0;
			for (int i = 0; i < GuildBossMarkDamage.Length; i++)
			{
				if (damage >= GuildBossMarkDamage[i])
				{
					points = GuildBossMarkPoints[i];
				}
			}
			return points;
		}

		// The survivor bosses of waves 1 to 3, in turn.
		private static readonly int[] SurvivorBosses = { 1001, 1002, 1003 };

		private static SurvivalWaveProto SurvivorWave(int wave)
		{
			return new SurvivalWaveProto { waveId = wave, bossId = SurvivorBosses[(wave - 1) % SurvivorBosses.Length], difficulty = 1, altarId = 5001 };
		}
	}
}
