// Stand-in for the game's server: the challenge screen's fights (the goblins' treasure, the skill
// battle, the secret place): a start counts a try, an end pays what the fight won.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The challenge ids (ChallengeInfoProto.id) of the secret place and the goblins' treasure.
		const int SECRET_PLACE = 3;
		const int GOBLIN = 5;
		// The secret place's gem essence, which each floor pays (FloorEnergy).
		const int GEM_ESSENCE = 13;
		// The floor the secret place's run is on (0: none), the highest beaten.
		private static int sSecretFloor;
		private static int sSecretHighestFloor;
		// The skill battle: when its enemies come (ms) and which (SkillsChallengeMConfig ids); the
		// player's best fight.
		private static readonly long[] sSkillEnemyTimes = { 1000, 2000, 4000, 6000, 9000, 12000 };
		private static readonly int[] sSkillEnemies = { 1001 };
		private static int sSkillBestHits;
		private static double sSkillBestDamage;

		// The tries used today by challenge id.
		private static readonly Dictionary<int, int> sFightTimes = new Dictionary<int, int>();

		private static void ChallengeFights()
		{
			// The skill battle: its screen shows the best fight; a fight better than it takes its
			// place (and the first place of the ranking).
			Answer<Nothing, SkillProto>(MsgType.C2S_ENTER_SKILL, MsgType.S2C_SKILL_ENTER, (s, q, r) =>
			{
				r.hitNum = sSkillBestHits;
				r.damage = sSkillBestDamage;
				r.curRank = OwnRank(s.Player, "skill");
			});
			Answer<Nothing, SkillBattleBeginResponseProto>(MsgType.C2S_SKILL_BATTLE_BEGIN, MsgType.S2C_SKILL_BATTLE_BEGIN, (s, q, r) =>
			{
				foreach (long time in sSkillEnemyTimes)
				{
					SkillBossInfoProto enemy = Proto.New<SkillBossInfoProto>();
					enemy.bossId.AddRange(sSkillEnemies);
					enemy.appearTime = time;
					r.bossInfo.Add(enemy);
				}
			});
			Answer<SkillBattleEndRequestProto, SkillBattleEndResponseProto>(MsgType.C2S_SKILL_BATTLE_END, MsgType.S2C_SKILL_BATTLE_END, (s, q, r) =>
			{
				if (q.damage > sSkillBestDamage)
				{
					sSkillBestDamage = q.damage;
					sSkillBestHits = q.clickTimes;
				}
				r.hitNum = sSkillBestHits;
				r.damage = sSkillBestDamage;
				r.rank = OwnRank(s.Player, "skill");
			});
			// The secret place: a run starts on floor 1 (floor 0: none going) and takes a try (of 5
			// and those bought), which reaches the client as the reset's answer does (floor 1 and
			// the tries: the start's answer has no tries); a floor beaten pays its gem essence and
			// leads to the next.
			Answer<IntValueProto, BeginSecretPlaceFightResponseProto>(MsgType.C2S_BEGIN_SECRETPLACE_FIGHT, MsgType.S2C_BEGIN_SECRETPLACE_FIGHT, (s, q, r) =>
			{
				int floor = q.value;
				if (floor == 0)
				{
					if (!TakeTry(s.Player, SECRET_PLACE))
					{
						r.result = FAILED;
						return;
					}
					floor = 1;
					s.Send(MsgType.S2C_RESET_SECRETPLACE, new ResetResponseProto { battleTimes = TriesShown(s.Player, SECRET_PLACE) });
				}
				sSecretFloor = floor;
				r.currentFloor = floor;
				r.energy = FloorEnergy(floor);
			});
			Answer<EndSecretPlaceFightRequestProto, EndSecretPlaceFightResponseProto>(MsgType.C2S_END_SECRETPLACE_FIGHT, MsgType.S2C_END_SECRETPLACE_FIHGT, (s, q, r) =>
			{
				if (q.floor != sSecretFloor || q.floor == 0)
				{
					r.result = FAILED;
					return;
				}
				r.energy = FloorEnergy(q.floor);
				s.Give(GEM_ESSENCE, r.energy);
				sSecretHighestFloor = Math.Max(sSecretHighestFloor, q.floor);
				sSecretFloor = q.floor + 1;
				r.nextFloor = sSecretFloor;
				r.highestFloor = sSecretHighestFloor;
			});
			// The goblins' treasure: five tries and those bought; the gold tapped out of the goblin
			// (the damage) is its reward.
			Answer<Nothing, EventGBLStartResponseProto>(MsgType.C2S_START_GBL, MsgType.S2C_START_GBL, (s, q, r) =>
			{
				if (!TakeTry(s.Player, GOBLIN))
				{
					r.result = FAILED;
					return;
				}
				r.battleTimes = TriesShown(s.Player, GOBLIN);
			});
			Answer<EventGBLEndRequestProto, EventGBLEndResponseProto>(MsgType.C2S_END_GBL, MsgType.S2C_END_GBL, (s, q, r) =>
			{
				double gold = Math.Floor(q.damage);
				r.reward = Proto.New<RewardProto>();
				if (gold > 0)
				{
					r.reward.items.Add(new RewardItemProto { type = s.Player.ItemType(1), id = 1, num = gold });
					s.Give(1, gold);
				}
			});
		}

		private static double FloorEnergy(int floor)
		{
			m.SecretPlaceInfoConfig row = Configs.Rows<m.SecretPlaceInfoConfig>("SecretPlaceInfoConfig").Find(f => f.FloorID == floor);
			return row == null ? 0 : row.Energy;
		}
	}
}
