// Stand-in for the game's server: the secret place's other jobs (its reset and auto climb), the
// grand secret place (its fights, reset, auto climb and formation) and the skills a battle used.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The challenge id (ChallengeInfoProto.id) of the grand secret place: its battle times count
		// the resets, as the secret place's do (with the runs started).
		const int GRAND_SECRET = 8;
		// The tries a day of either, before bought ones (the challenges' totalTimes at login).
		const int DAILY_TIMES = 5;
		// The grand secret place's ore: its floors' reward, the last of each floor's rewards.
		const int ORE = 21;
		// A lost fight closes the floor for this long (sent as GreateSecretPlaceProto.challengeTime,
		// the grand secret panel's countdown): a rule of its own, no client config names one.
		const long GRAND_SECRET_RETRY_MS = 5 * 60 * 1000;

		// The grand secret place: the floor to fight (from 1), the highest beaten, when the next
		// fight opens, the formation fighting there (null: still the main one).
		private static int sGrandLevel = 1;
		private static int sGrandHighest;
		private static long sGrandChallengeTime;
		private static List<RetinueFormationProto> sGrandFormation;
		// The skills' charges the last battle ended with (null: none ended yet).
		private static SkillInfoProto sSkillInfo;

		private static void SecretPlaces()
		{
			// The secret place's reset takes a try and starts the run again on floor 1; the highest
			// floor stays. A run must be going.
			Answer<IntValueProto, ResetResponseProto>(MsgType.C2S_RESET_SECRETPLACE, MsgType.S2C_RESET_SECRETPLACE, (s, q, r) =>
			{
				if (sSecretFloor == 0 || !TakeTry(s.Player, SECRET_PLACE))
				{
					r.result = FAILED;
					r.battleTimes = TriesShown(s.Player, SECRET_PLACE);
					return;
				}
				sSecretFloor = 1;
				r.battleTimes = TriesShown(s.Player, SECRET_PLACE);
			});
			// The auto climb passes the floors already beaten from the current one on, at once,
			// paying each its gem essence; the run goes on above the highest. Nothing to climb fails.
			Answer<Nothing, BeginAutoUpResponseProto>(MsgType.C2S_BEGIN_AUTO_UP, MsgType.S2C_BEGIN_AUTO_UP, (s, q, r) =>
			{
				int from = Math.Max(sSecretFloor, 1);
				if (from > sSecretHighestFloor)
				{
					r.result = FAILED;
					return;
				}
				for (int floor = from; floor <= sSecretHighestFloor; floor++)
				{
					r.energy += FloorEnergy(floor);
				}
				s.Give(GEM_ESSENCE, r.energy);
				sSecretFloor = sSecretHighestFloor + 1;
				r.highestFloor = sSecretHighestFloor;
				r.nextFloor = sSecretFloor;
			});

			// The grand secret place: a fight with the floor's guard is won when the player's
			// battle power is not the lower (the arena's replay, the formation's retinues on the
			// player's side); a win pays the floor's rewards and opens the next, a loss closes the
			// floor for a while.
			Answer<Nothing, BattleSecretPlaceResponseProto>(MsgType.C2S_BATTLE_GREATESP, MsgType.S2C_BATTLE_GREATESP, (s, q, r) =>
			{
				if (Player.Now() < sGrandChallengeTime)
				{
					r.result = FAILED;
					return;
				}
				OpponentProto guard = GrandGuard(sGrandLevel);
				r.opponentInfo = guard;
				r.isWin = s.Player.BattlePower >= guard.battlePower;
				// The guard's retinues stand in the replay's enemy formation (slot by slot, as listed);
				// their infos the client adds from opponentInfo itself.
				List<Player.Retinue> guardSlots = guard.retinueInfo.ConvertAll(x => new Player.Retinue { Id = x.retinueId, Level = x.lv, Rank = x.rank, Star = x.raise });
				r.battleInfo = ArenaReplay(Slots(s.Player, GrandFormation(s.Player).ConvertAll(x => x.retinueId)), s.Player.BattlePower, guardSlots, guard.battlePower, r.isWin);
				r.battleInfo.enemyArenaRetinueInfoList.Clear();
				if (r.isWin)
				{
					r.rewardItems.AddRange(PayGrandFloor(s, sGrandLevel));
					sGrandHighest = Math.Max(sGrandHighest, sGrandLevel);
					sGrandLevel++;
					sGrandChallengeTime = 0;
				}
				else
				{
					sGrandChallengeTime = Player.Now() + GRAND_SECRET_RETRY_MS;
				}
				r.grandSecretInfo = BuildGrandSecret(s.Player);
			});
			// The reset takes a try and sends the player back to floor 1, open to fights.
			Answer<Nothing, ResetGreateSPResponseProto>(MsgType.C2S_RESET_GREATESP, MsgType.S2C_RESET_GREATESP, (s, q, r) =>
			{
				r.battleTimes = TriesShown(s.Player, GRAND_SECRET);
				if (!TakeTry(s.Player, GRAND_SECRET))
				{
					r.result = FAILED;
					return;
				}
				r.battleTimes = TriesShown(s.Player, GRAND_SECRET);
				sGrandLevel = 1;
				sGrandChallengeTime = 0;
				r.greateSecretPlace = BuildGrandSecret(s.Player);
			});
			// The auto climb passes the floors already beaten from the current one on, paying each
			// its rewards; nothing to climb fails.
			Answer<Nothing, AutoUpGreateSPResponseProto>(MsgType.C2S_GSP_AUTOUP, MsgType.S2C_GSP_AUTOUP, (s, q, r) =>
			{
				if (sGrandLevel > sGrandHighest)
				{
					r.result = FAILED;
					return;
				}
				Dictionary<int, double> paid = new Dictionary<int, double>();
				List<int> order = new List<int>();
				for (int level = sGrandLevel; level <= sGrandHighest; level++)
				{
					foreach (ItemProto item in PayGrandFloor(s, level))
					{
						double num;
						if (!paid.TryGetValue(item.id, out num))
						{
							order.Add(item.id);
						}
						paid[item.id] = num + item.num;
					}
				}
				foreach (int id in order)
				{
					r.rewardItemList.Add(Item(id, paid[id]));
				}
				sGrandLevel = sGrandHighest + 1;
				r.greateInfo = BuildGrandSecret(s.Player);
			});
			// The formation the grand secret place fights with, kept as sent.
			Answer<FormationChangeRequestProto, GSPFormationChangeResponseProto>(MsgType.C2S_GSP_FORMATION_CHANGE, MsgType.S2C_GSP_FORMATION_CHANGE, (s, q, r) =>
			{
				sGrandFormation = new List<RetinueFormationProto>();
				foreach (RetinueFormationProto slot in q.formation)
				{
					sGrandFormation.Add(new RetinueFormationProto { formationId = slot.formationId, retinueId = slot.retinueId });
				}
				r.retinueFormationList.AddRange(GrandFormation(s.Player));
			});

			// The end of a battle reports the skills' charges as they ended: kept (for the player's
			// own retinues) and sent back as the player's skills from then on.
			Answer<EndBattleSkillRequestProto, EndBattleSkillResponseProto>(MsgType.C2S_ENDBATTLE_SKILL, MsgType.S2C_ENDBATTLE_SKILL, (s, q, r) =>
			{
				SkillInfoProto kept = new SkillInfoProto { calculationTime = q.battleEndTime };
				if (q.skillInfo != null)
				{
					foreach (SkillDetailInfoProto skill in q.skillInfo.detail)
					{
						if (skill.retinueId > 0 && skill.skillId > 0 && s.Player.GetRetinue(skill.retinueId) != null)
						{
							kept.detail.Add(new SkillDetailInfoProto { retinueId = skill.retinueId, skillId = skill.skillId, chargeTimes = skill.chargeTimes, accumulatedTime = skill.accumulatedTime, calculationTime = skill.calculationTime });
						}
					}
				}
				sSkillInfo = kept;
				r.skillInfo = kept;
			});
		}

		private static int TimesUsed(int challenge)
		{
			int times;
			sFightTimes.TryGetValue(challenge, out times);
			return times;
		}

		private static int TimesAllowed(Player p, int challenge)
		{
			return DAILY_TIMES + Bought(p, challenge);
		}

		/// <summary>
		/// Takes one of the challenge's tries (the day's and those bought); false when none is left.
		/// </summary>
		private static bool TakeTry(Player p, int challenge)
		{
			int times = TimesUsed(challenge);
			if (times >= TimesAllowed(p, challenge))
			{
				return false;
			}
			sFightTimes[challenge] = times + 1;
			return true;
		}

		/// <summary>
		/// What the player enters the game with of these: the secret place's run, the grand secret
		/// place, the skills' charges.
		/// </summary>
		private static void AddSecretPlaces(Player p, EnterGameCharProto c)
		{
			c.secretPlace = new SecretPlaceInfoProto { currentFloor = sSecretFloor, highestFloor = sSecretHighestFloor };
			c.greateSecretPlaceProto = BuildGrandSecret(p);
			if (sSkillInfo != null)
			{
				c.skillInfo = sSkillInfo;
			}
		}

		/// <summary>
		/// The grand secret place as it stands: the floor, its guard and rewards, the formation.
		/// </summary>
		private static GreateSecretPlaceProto BuildGrandSecret(Player p)
		{
			GreateSecretPlaceProto gsp = new GreateSecretPlaceProto { level = sGrandLevel, highestLevel = sGrandHighest, challengeTime = sGrandChallengeTime };
			gsp.opponent = GrandGuard(sGrandLevel);
			gsp.retinueFormationList.AddRange(GrandFormation(p));
			gsp.rewardItemList.AddRange(GrandRewards(sGrandLevel));
			return gsp;
		}

		// The guards' retinues (EntourageConfig ids), the first on the odd floors, the second on the even.
		private static readonly int[] GrandGuardRetinues = { 311, 314 };

		/// <summary>
		/// The floor's guard: of the floor's level, 40 battle power a floor; its retinue's hit points
		/// those of an arena retinue, as the replay's hits take them.
		/// </summary>
		private static OpponentProto GrandGuard(int level)
		{
			OpponentProto guard = Proto.New<OpponentProto>();
			guard.id = 30000 + level;
			guard.name = "秘境守卫";
			guard.isMale = true;
			guard.lv = level;
			guard.battlePower = 40 * level;
			guard.hp = guard.battlePower * 10;
			guard.clickDamage = guard.battlePower;
			guard.retinueInfo.AddRange(ArenaRetinueInfos(new List<Player.Retinue> { new Player.Retinue { Id = GrandGuardRetinues[(level - 1) % GrandGuardRetinues.Length], Level = level, Rank = 1, Star = 1 } }));
			return guard;
		}

		/// <summary>
		/// A floor's rewards: 100 gold and 10 ore a level, the ore last.
		/// </summary>
		private static List<ItemProto> GrandRewards(int level)
		{
			return new List<ItemProto> { Item(1, 100 * level), Item(ORE, 10 * level) };
		}

		private static List<ItemProto> PayGrandFloor(Session s, int level)
		{
			List<ItemProto> rewards = GrandRewards(level);
			foreach (ItemProto item in rewards)
			{
				s.Give(item.id, item.num);
			}
			return rewards;
		}

		/// <summary>
		/// The grand secret place's formation: the one sent, or (none sent yet) the main one in
		/// ten slots.
		/// </summary>
		private static List<RetinueFormationProto> GrandFormation(Player p)
		{
			List<RetinueFormationProto> list = new List<RetinueFormationProto>();
			if (sGrandFormation != null)
			{
				foreach (RetinueFormationProto slot in sGrandFormation)
				{
					list.Add(new RetinueFormationProto { formationId = slot.formationId, retinueId = slot.retinueId });
				}
				return list;
			}
			for (int slot = 0; slot < 10; slot++)
			{
				list.Add(new RetinueFormationProto { formationId = slot, retinueId = slot < p.Formation.Count ? p.Formation[slot] : 0 });
			}
			return list;
		}
	}
}
