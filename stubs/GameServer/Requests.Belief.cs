// Stand-in for the game's server: the preaching board (belief). Dice move the player round its
// squares; an event square gives its event, a boss (on the square, or called by its event) its
// fight, and the fight won pays; a building ground takes a structure, built and raised for gold,
// whose belief is paid each time the player passes the start.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The events of the event squares (the slow and winged dice are also the kinds of the buffs
		// they leave, as PreachingPanel counts them): belief at once, a battle bonus and a belief
		// bonus for the round, a boss who comes to look, two rolls of 1 to 3 or of 4 to 6.
		private const int EventBelief = 1;
		private const int EventBattleBonus = 2;
		private const int EventBeliefBonus = 3;
		private const int EventBoss = 4;
		private const int EventSlowDice = 6;
		private const int EventWingedDice = 7;

		// The board, square by square: its kind (0 the start, 1 building ground, 2 event, 3 two
		// dice), the boss standing on it (BossConfig) and the DifficultyConfig row he is fought at,
		// the event of an event square, the other square of a big ground (-1 for none).
		private static readonly int[,] BeliefBoard =
		{
			{ 0, 0, 0, 0, -1 },
			{ 1, 0, 0, 0, -1 },
			{ 2, 0, 0, EventBeliefBonus, -1 },
			{ 1, 1001, 1, 0, -1 },
			{ 3, 0, 0, 0, -1 },
			{ 2, 0, 0, EventBoss, -1 },
			{ 1, 0, 0, 0, 7 },
			{ 1, 0, 0, 0, 6 },
			{ 2, 0, 0, EventBelief, -1 },
			{ 1, 1002, 2, 0, -1 },
			{ 3, 0, 0, 0, -1 },
			{ 2, 0, 0, EventSlowDice, -1 },
			{ 1, 0, 0, 0, -1 },
			{ 2, 0, 0, EventBattleBonus, -1 },
			{ 1, 1003, 2, 0, -1 },
			{ 2, 0, 0, EventWingedDice, -1 },
		};

		// What the events give: the belief, the bonuses (percent), the boss and his difficulty. The
		// client fights a preaching boss at level 0 (BattleManager), so his HP comes from the
		// difficulty's MonsterLevelBonous, or at a difficulty without one from his NewbieBossConfig
		// row, which only 1001 has: the event's boss is fought at difficulty 2.
		private const int EventBeliefGain = 100;
		private const int EventBattleBonusPct = 20;
		private const int EventBeliefBonusPct = 50;
		private const int EventBossId = 1002;
		private const int EventBossDifficulty = 2;

		// A boss beaten pays gold and belief by his difficulty; sending him off costs diamonds.
		private const int BossGoldPerDifficulty = 200;
		private const int BossBeliefPerDifficulty = 50;
		private const int BribeDiamondsPerDifficulty = 50;

		// The structures of the small grounds by BeliefConstructionConfig ID (levels 1 to 3): the
		// belief each brings a round and the gold it costs.
		private static readonly int[] StructureBelief = { 0, 10, 20, 40 };
		private static readonly int[] StructureGold = { 0, 500, 1000, 2000 };
		// The special structures of the big grounds by BeliefSpecialConstructionConfig ID: their
		// ConstructionType (1 alliance, 2 horde, 3 neutral; the levels of a type follow each other),
		// the belief each brings a round and the gold it costs.
		private static readonly int[] SpecialStructureType = { 0, 1, 1, 2, 3 };
		private static readonly int[] SpecialStructureBelief = { 0, 30, 60, 30, 30 };
		private static readonly int[] SpecialStructureGold = { 0, 2000, 4000, 2000, 2000 };

		// The remote-controlled die (an item), the dice a player starts with, and the buys of a day
		// by VIP level (VipConfig's BuyDiceTimes and BuyControlledDiceTimes), the n-th costing n times
		// ConsumeConfig's first DicePrice and ControlledDicePrice in diamonds.
		private const int ControlledDice = 50017;
		private const int StartingDice = 5;
		private static readonly int[] VipBuyDiceTimes = { 0, 1, 2, 3 };
		private static readonly int[] VipBuyControlledDiceTimes = { 0, 0, 1, 2 };
		private const int DicePrice = 10;
		private const int ControlledDicePrice = 20;

		// The player's board: the squares (with the structures built and the bosses still there),
		// where he stands, his dice and belief, the round's bonuses, the dice buffs (one entry a
		// roll), today's buys, the ground waiting for a build (0 for none) and the boss he faces.
		private static readonly List<BeliefBlockProto> sBeliefBlocks = BeliefBlocks();
		private static readonly int[] sBeliefEvents = BeliefEvents();
		private static int sBeliefIndex;
		private static int sBeliefDice = StartingDice;
		private static int sBeliefPoint;
		private static int sBeliefAddPct;
		private static int sBattleAddPct;
		private static readonly List<IntIntProto> sBeliefBuffs = new List<IntIntProto>();
		private static int sBuyDiceTimes;
		private static int sBuyControlledDiceTimes;
		private static int sWaitingForBuild;
		private static int sBeliefBossId;
		private static int sBeliefBossDifficulty;
		private static readonly Random sBeliefRandom = new Random();

		private static void Belief()
		{
			Answer<BeliefGoRequestProto, BeliefGoResultProto>(MsgType.C2S_BELIEF_GO, MsgType.S2C_BELIEF_GO, (s, q, r) =>
			{
				int step;
				if (q.diceType == 2)
				{
					// The remote-controlled die goes the steps chosen.
					if (q.mobileDiceValue < 1 || q.mobileDiceValue > 6 || !s.Spend(ControlledDice, 1))
					{
						r.result = FAILED;
						return;
					}
					step = q.mobileDiceValue;
				}
				else
				{
					if (sBeliefDice <= 0)
					{
						r.result = FAILED;
						return;
					}
					sBeliefDice--;
					step = RollBeliefDie();
				}
				BeliefMove(s, step, r);
				BeliefState(r);
			});

			// The end of a boss's fight: won, it pays and the boss leaves his square; sent off
			// (bribed), it costs diamonds and pays nothing. The answer is the square as it now is.
			Answer<BeliefFightEndRequestProto, BeliefFigheEndResponseProto>(MsgType.C2S_BELIEF_FIGHT_END, MsgType.S2C_BELIEF_FIGHT_END, (s, q, r) =>
			{
				bool won = !q.isBribe && q.battleInfo != null && q.battleInfo.battleResult == 1;
				if (q.index != sBeliefIndex || sBeliefBossId == 0 || (!q.isBribe && !won))
				{
					r.result = FAILED;
					return;
				}
				if (q.isBribe && !s.Spend(2, BribeDiamondsPerDifficulty * sBeliefBossDifficulty))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				if (won)
				{
					int gold = BossGoldPerDifficulty * sBeliefBossDifficulty;
					s.Give(1, gold);
					r.items.Add(Item(1, gold));
					GiveBelief(s, BossBeliefPerDifficulty * sBeliefBossDifficulty);
				}
				BeliefBlockProto block = sBeliefBlocks[sBeliefIndex];
				block.bossId = 0;
				block.bossDifficulty = 0;
				sBeliefBossId = 0;
				sBeliefBossDifficulty = 0;
				r.stepInBlock = new BeliefGoResultProto();
				OfferBuild(block, r.stepInBlock);
				BeliefState(r.stepInBlock);
			});

			// A build on the ground the player stands on: an empty big ground takes the first level
			// of the kind chosen, any other structure its next level; each is paid in gold.
			Answer<BeliefUpgradeSturctureRequestProto, BeliefUpgradeSturctureResponseProto>(MsgType.C2S_BELIEF_BUILD, MsgType.S2C_BELIEF_BUILD, (s, q, r) =>
			{
				r.index = q.index;
				int next = q.index == sBeliefIndex ? NextStructure(sBeliefBlocks[q.index], q.specialSturctureType) : 0;
				if (next == 0)
				{
					r.result = FAILED;
					return;
				}
				BeliefBlockProto block = sBeliefBlocks[q.index];
				if (!s.Spend(1, block.isBigBlock ? SpecialStructureGold[next] : StructureGold[next]))
				{
					r.result = NO_GOLD;
					return;
				}
				if (block.isBigBlock)
				{
					block.specialStructureId = next;
					sBeliefBlocks[block.brotherIndex].specialStructureId = next;
				}
				else
				{
					block.structureId = next;
				}
				sWaitingForBuild = 0;
				r.structureId = next;
				r.beliefThisRound = BeliefThisRound();
			});

			Answer<IntValueProto, BeliefBuyDiceResponseProto>(MsgType.C2S_BELIEF_BUY_DICE, MsgType.S2C_BELIEF_BUY_DICE, (s, q, r) =>
			{
				bool controlled = q.value == 2;
				int vip = Math.Min(s.Player.VipLevel, VipBuyDiceTimes.Length - 1);
				int bought = controlled ? sBuyControlledDiceTimes : sBuyDiceTimes;
				int limit = controlled ? VipBuyControlledDiceTimes[vip] : VipBuyDiceTimes[vip];
				if (bought >= limit)
				{
					r.result = FAILED;
				}
				else if (!s.Spend(2, (controlled ? ControlledDicePrice : DicePrice) * (bought + 1)))
				{
					r.result = NO_DIAMONDS;
				}
				else if (controlled)
				{
					sBuyControlledDiceTimes++;
					s.Give(ControlledDice, 1);
				}
				else
				{
					sBuyDiceTimes++;
					sBeliefDice++;
				}
				r.buyDiceNumToday = sBuyDiceTimes;
				r.buyMobileDiceNumToday = sBuyControlledDiceTimes;
				r.diceNum = sBeliefDice;
			});
		}

		/// <summary>
		/// The board as the player has it, for the enter-game message.
		/// </summary>
		private static BeliefProto BuildBelief()
		{
			BeliefProto belief = new BeliefProto();
			belief.blocks.AddRange(sBeliefBlocks);
			belief.currentBlockIndex = sBeliefIndex;
			belief.diceNum = sBeliefDice;
			belief.beliefPoint = sBeliefPoint;
			belief.beliefThisRound = BeliefThisRound();
			belief.eventIds.AddRange(sBeliefBuffs);
			belief.beliefAddPct = sBeliefAddPct;
			belief.battleAddPct = sBattleAddPct;
			belief.buyDiceNumToday = sBuyDiceTimes;
			belief.buyMobileDiceNumToday = sBuyControlledDiceTimes;
			belief.waitingForBuildIndex = sWaitingForBuild;
			return belief;
		}

		private static List<BeliefBlockProto> BeliefBlocks()
		{
			List<BeliefBlockProto> blocks = new List<BeliefBlockProto>();
			for (int i = 0; i < BeliefBoard.GetLength(0); i++)
			{
				int brother = BeliefBoard[i, 4];
				blocks.Add(new BeliefBlockProto { index = i, type = BeliefBoard[i, 0], bossId = BeliefBoard[i, 1], bossDifficulty = BeliefBoard[i, 2], isBigBlock = brother >= 0, brotherIndex = brother });
			}
			return blocks;
		}

		private static int[] BeliefEvents()
		{
			int[] events = new int[BeliefBoard.GetLength(0)];
			for (int i = 0; i < events.Length; i++)
			{
				events[i] = BeliefBoard[i, 3];
			}
			return events;
		}

		/// <summary>
		/// A die: 1 to 6, or, while a slow or winged die's buff is left, 1 to 3 or 4 to 6 (the buff's
		/// roll used up).
		/// </summary>
		private static int RollBeliefDie()
		{
			if (sBeliefBuffs.Count == 0)
			{
				return sBeliefRandom.Next(1, 7);
			}
			int kind = sBeliefBuffs[0].intValue1;
			sBeliefBuffs.RemoveAt(0);
			return kind == EventSlowDice ? sBeliefRandom.Next(1, 4) : sBeliefRandom.Next(4, 7);
		}

		/// <summary>
		/// Goes the steps round the board; passing or reaching the start ends the round (its
		/// structures' belief paid, raised by its belief bonus, and its bonuses over). Then what the
		/// square landed on holds: its event, its boss, two dice, or a build.
		/// </summary>
		private static void BeliefMove(Session s, int step, BeliefGoResultProto r)
		{
			int squares = sBeliefBlocks.Count;
			int from = sBeliefIndex;
			sBeliefIndex = (from + step) % squares;
			if (from + step >= squares)
			{
				GiveBelief(s, BeliefThisRound() * (100 + sBeliefAddPct) / 100);
				sBeliefAddPct = 0;
				sBattleAddPct = 0;
			}
			sWaitingForBuild = 0;
			sBeliefBossId = 0;
			sBeliefBossDifficulty = 0;
			r.step = step;
			BeliefBlockProto block = sBeliefBlocks[sBeliefIndex];
			if (block.type == 2)
			{
				r.eventId = sBeliefEvents[sBeliefIndex];
				BeliefEvent(s, r.eventId, r);
			}
			else if (block.bossId > 0)
			{
				sBeliefBossId = block.bossId;
				sBeliefBossDifficulty = block.bossDifficulty;
			}
			else if (block.type == 3)
			{
				sBeliefDice += 2;
			}
			else
			{
				OfferBuild(block, r);
			}
		}

		private static void BeliefEvent(Session s, int eventId, BeliefGoResultProto r)
		{
			switch (eventId)
			{
				case EventBelief:
					r.eventGainValue = EventBeliefGain;
					GiveBelief(s, EventBeliefGain);
					break;
				case EventBattleBonus:
					sBattleAddPct += EventBattleBonusPct;
					break;
				case EventBeliefBonus:
					sBeliefAddPct += EventBeliefBonusPct;
					break;
				case EventBoss:
					sBeliefBossId = EventBossId;
					sBeliefBossDifficulty = EventBossDifficulty;
					break;
				case EventSlowDice:
				case EventWingedDice:
					for (int i = 0; i < 2; i++)
					{
						sBeliefBuffs.Add(new IntIntProto { intValue1 = eventId, intValue2 = 1 });
					}
					break;
			}
		}

		/// <summary>
		/// A building ground whose structure can still rise waits for a build.
		/// </summary>
		private static void OfferBuild(BeliefBlockProto block, BeliefGoResultProto r)
		{
			if (block.type == 1 && (block.isBigBlock && block.specialStructureId == 0 || NextStructure(block, 0) > 0))
			{
				r.isWaitingForBuild = true;
				sWaitingForBuild = block.index;
			}
		}

		/// <summary>
		/// The structure a build gives the ground: an empty big ground the first level of the kind
		/// (1 to 3), a standing structure its next level of the same kind; 0 for none.
		/// </summary>
		private static int NextStructure(BeliefBlockProto block, int kind)
		{
			if (block.type != 1)
			{
				return 0;
			}
			if (!block.isBigBlock)
			{
				return block.structureId + 1 < StructureGold.Length ? block.structureId + 1 : 0;
			}
			if (block.specialStructureId == 0)
			{
				int first = Array.IndexOf(SpecialStructureType, kind, 1);
				return first > 0 ? first : 0;
			}
			int next = block.specialStructureId + 1;
			return next < SpecialStructureType.Length && SpecialStructureType[next] == SpecialStructureType[block.specialStructureId] ? next : 0;
		}

		/// <summary>
		/// The belief the structures bring a round (a big ground's once).
		/// </summary>
		private static int BeliefThisRound()
		{
			int belief = 0;
			foreach (BeliefBlockProto block in sBeliefBlocks)
			{
				if (!block.isBigBlock)
				{
					belief += StructureBelief[block.structureId];
				}
				else if (block.index < block.brotherIndex)
				{
					belief += SpecialStructureBelief[block.specialStructureId];
				}
			}
			return belief;
		}

		private static void GiveBelief(Session s, int belief)
		{
			if (belief <= 0)
			{
				return;
			}
			sBeliefPoint += belief;
			s.Send(MsgType.S2C_BELIEF_BELIEFVALUE_CHANGE, Int(sBeliefPoint));
		}

		/// <summary>
		/// Where the player stands after a move, with his belief, dice, bonuses and buffs and the
		/// boss he faces.
		/// </summary>
		private static void BeliefState(BeliefGoResultProto r)
		{
			r.currentIndex = sBeliefIndex;
			r.beliefPoint = sBeliefPoint;
			r.beliefThisRound = BeliefThisRound();
			r.diceNum = sBeliefDice;
			r.battleAddPct = sBattleAddPct;
			r.beliefAddPct = sBeliefAddPct;
			r.bufferList.AddRange(sBeliefBuffs);
			r.bossId = sBeliefBossId;
			r.difficulty = sBeliefBossDifficulty;
		}
	}
}
