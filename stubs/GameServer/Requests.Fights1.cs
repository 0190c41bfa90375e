// Stand-in for the game's server: the challenge screen's fights (the goblins' treasure, the skill
// battle, the secret place): a start counts a try, an end pays what the fight won.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The goblins' treasure's challenge id (ChallengeInfoProto.id).
		const int GOBLIN = 5;

		// The tries used today by challenge id.
		private static readonly Dictionary<int, int> sFightTimes = new Dictionary<int, int>();

		private static void Fights1()
		{
			// The goblins' treasure: five tries; the gold tapped out of the goblin (the damage) is
			// its reward.
			Answer<Nothing, EventGBLStartResponseProto>(MsgType.C2S_START_GBL, MsgType.S2C_START_GBL, (s, q, r) =>
			{
				int times;
				sFightTimes.TryGetValue(GOBLIN, out times);
				if (times >= 5)
				{
					r.result = FAILED;
					return;
				}
				sFightTimes[GOBLIN] = ++times;
				r.battleTimes = times;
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
	}
}
