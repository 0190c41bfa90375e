// Stand-in for the game's server: the answers of the other fights (the damage ladder, the survivor
// trial; the guild boss is in Requests.Guild.cs).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The damage ladder's challenge id (ChallengeInfoProto.id).
		const int LADDER = 4;
		// The damage ladder's best damage so far.
		private static double sLadderHighest;
		// The survivor trial: the best wave and the seconds held in it, tries left, the wave fought.
		private static int sSurvivorBestWave;
		private static int sSurvivorBestTime;
		private static int sSurvivorRestTimes = 3;
		private static int sSurvivorWave;

		private static void LadderTrial()
		{
			// The damage ladder: entering shows the best damage and the player's place in the ladder's
			// ranking (rank type 1, 0 before a result); a start takes a try (of 5 and those bought);
			// the end keeps the best and sends the place.
			Answer<Nothing, EventDamageEnterResponseProto>(MsgType.C2S_ENTER_DAMAGE, MsgType.S2C_ENTER_DAMAGE, (s, q, r) =>
			{
				s.Send(MsgType.S2C_RANK_CHANGE, new RankPersonProto { type = 1, rank = OwnRank(s.Player, "ladder") });
				r.highestDamage = sLadderHighest;
			});
			Answer<Nothing, EventDamageStartResponseProto>(MsgType.C2S_START_DAMAGE, MsgType.S2C_START_DAMAGE, (s, q, r) =>
			{
				if (!TakeTry(s.Player, LADDER))
				{
					r.result = FAILED;
					return;
				}
				r.battleTimes = TriesShown(s.Player, LADDER);
			});
			Answer<EventDamageEndRequestProto, EventDamageEndResponseProto>(MsgType.C2S_END_DAMAGE, MsgType.S2C_END_DAMAGE, (s, q, r) =>
			{
				sLadderHighest = Math.Max(sLadderHighest, q.damage);
				s.Send(MsgType.S2C_RANK_CHANGE, new RankPersonProto { type = 1, rank = OwnRank(s.Player, "ladder") });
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
		}

		// The survivor bosses of waves 1 to 3, in turn.
		private static readonly int[] SurvivorBosses = { 1001, 1002, 1003 };

		private static SurvivalWaveProto SurvivorWave(int wave)
		{
			return new SurvivalWaveProto { waveId = wave, bossId = SurvivorBosses[(wave - 1) % SurvivorBosses.Length], difficulty = 1, altarId = 5001 };
		}
	}
}
