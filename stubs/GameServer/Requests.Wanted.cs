// Stand-in for the game's server: the wanted bosses. The player's wanted list (the bosses found,
// a refresh finds new ones), the shared bosses (a found boss once fought, until killed or gone),
// the fights (paid in challenge tokens, the shortfall in diamonds), the kill-count rewards.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The refresh token and the diamonds a refresh costs without one (WantedLabel1); the
		// challenge token a fight spends, one for each of its kind (1 to 3).
		const int REFRESH_TOKEN = 22;
		const int WANTED_REFRESH_DIAMONDS = 20;
		const int CHALLENGE_TOKEN = 50006;
		// How long a found boss stays before it escapes (ms).
		const long WANTED_ESCAPE_MS = 2 * 3600 * 1000;

		private class WantedBoss
		{
			public int Id;
			public int BossId;
			public int Level;
			public int Rarity;
			public int Difficulty;
			public double MaxHp;
			public double CurHp;
			public long EscapeTime;
			public int FinderId;
			public string FinderName = "";
			public bool IsAttack;
			public int KillerId;
			public string KillerName = "";
			public bool IsShare;
		}

		// The bosses a search finds, in turn (BossConfig id, level, rarity, DifficultyConfig id, hp);
		// three a list. The hp is the one the battle gives the boss at that difficulty (its
		// NewbieBossConfig row without a level bonus, else BossConfig's HPMultiplier * 10 * bonus^2
		// * the difficulty's hp multiplier * LvRaiseAttributeBonusConfig's of the bonus), since the
		// battle keeps the boss's hp at most that.
		private static readonly int[] WantedPoolBoss = { 1001, 1002, 1004, 1003 };
		private static readonly int[] WantedPoolLevel = { 5, 8, 10, 12 };
		private static readonly int[] WantedPoolRarity = { 2, 3, 4, 5 };
		private static readonly int[] WantedPoolDifficulty = { 1, 3, 3, 4 };
		private static readonly double[] WantedPoolHp = { 500, 115.2, 192, 526.5 };
		private static int sWantedPoolNext;
		private static int sWantedNextId = 1;
		// The player's wanted list (null until the first login builds it) and the shared bosses.
		private static List<WantedBoss> sWantedList;
		private static readonly List<WantedBoss> sSharedList = new List<WantedBoss>();
		// The kill-count rewards (id, kills needed, what they give), those taken, the kills, the
		// fights paid in diamonds today (the n-th costs ConsumeConfig's WantedConsume of n).
		private static readonly int[] WantedRewardKills = { 1, 5, 10 };
		private static readonly int[][] WantedRewardItems = { new[] { 2, 50, CHALLENGE_TOKEN, 1 }, new[] { 2, 100, 50002, 5 }, new[] { 2, 200, 50002, 10 } };
		private static readonly List<int> sWantedRewardsGot = new List<int>();
		private static int sWantedKills;
		private static int sWantedDiamondTimes;
		// The kind of the fight going on.
		private static int sWantedBattleType;

		private static void Wanted()
		{
			// A refresh: a refresh token, or 20 diamonds (item 0), finds a new wanted list.
			Answer<IntValueProto, WantedRefreshResponseProto>(MsgType.C2S_REFRESH_WANTEDLIST, MsgType.S2C_REFRESH_WANTEDLIST, (s, q, r) =>
			{
				bool paid = q.value == REFRESH_TOKEN ? s.Spend(REFRESH_TOKEN, 1) : s.Spend(2, WANTED_REFRESH_DIAMONDS);
				if (!paid)
				{
					r.result = q.value == REFRESH_TOKEN ? FAILED : NO_DIAMONDS;
					return;
				}
				FindWantedBosses(s.Player);
				sWantedList.ForEach(b => r.wantedList.Add(BuildWantedBoss(b)));
			});
			// A fight: the boss (found or shared) alive and still there; its kind in tokens, those
			// missing in diamonds (paid 2). A found boss fought joins the shared ones, and the rest of
			// the wanted list goes.
			Answer<IntIntIntProto, WantedBattleBeginResponseProto>(MsgType.C2S_BEGIN_WANTEDBOSS, MsgType.S2C_BEGIN_WANTEDBOSS, (s, q, r) =>
			{
				WantedBoss boss = FindWanted(q.intValue1);
				int battleType = q.intValue2;
				if (boss == null || boss.CurHp <= 0 || boss.EscapeTime <= Player.Now() || battleType < 1 || battleType > 3)
				{
					r.result = FAILED;
					return;
				}
				int tokens = (int)s.Player.Count(CHALLENGE_TOKEN);
				int shortfall = Math.Max(0, battleType - tokens);
				if (q.intValue3 != 2 && shortfall > 0)
				{
					r.result = FAILED;
					return;
				}
				int diamonds = 0;
				for (int i = 1; i <= shortfall; i++)
				{
					diamonds += WantedConsume(sWantedDiamondTimes + i);
				}
				if (!s.Spend(2, diamonds))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				s.Spend(CHALLENGE_TOKEN, battleType - shortfall);
				if (shortfall > 0)
				{
					sWantedDiamondTimes += shortfall;
					s.Send(MsgType.S2C_WANTED_CHALLENGETIMES, new WantedChallengeTimesProto { challengeTimes = sWantedDiamondTimes });
				}
				if (sWantedList.Contains(boss))
				{
					sWantedList.Clear();
					sSharedList.Add(boss);
					s.Send(MsgType.S2C_BOSSINFO_CHANGE, new BossInfoChangeProto { changeType = 1, bossInfo = BuildWantedBoss(boss) });
				}
				sWantedBattleType = battleType;
				r.battleType = battleType;
				r.bossInfo = new WantedBossInfoProto { instanceId = boss.Id, bossId = boss.BossId, level = boss.Level, curHp = boss.CurHp, quality = boss.Rarity,
					finderId = boss.FinderId, finderName = boss.FinderName, hasShared = boss.IsShare, difficulty = boss.Difficulty, multiValue = 1 };
			});
			// A fight's end: the boss loses the damage done (its hp at the start less its hp at the
			// end). Each fight pays the attack reward; a kill pays the finder's, the killer's and the
			// attendants' and counts, and the boss goes from the shared ones.
			Answer<WantedBattleEndRequestProto, WantedBattleEndResponseProto>(MsgType.C2S_END_WANTEDBOSS, MsgType.S2C_END_WANTEDBOSS, (s, q, r) =>
			{
				WantedBoss boss = sSharedList.Find(b => b.Id == q.instId);
				if (boss == null)
				{
					r.result = FAILED;
					return;
				}
				Player p = s.Player;
				double damage = Math.Max(0, q.startHp - q.curHp);
				boss.CurHp = Math.Max(0, boss.CurHp - damage);
				sWantedDamage += damage;
				boss.IsAttack = true;
				r.newDamage = damage;
				r.attackReward = WantedReward(s, 1, 10 * boss.Level * sWantedBattleType);
				if (boss.CurHp <= 0)
				{
					boss.KillerId = p.Id;
					boss.KillerName = p.Name;
					sWantedKills++;
					sSharedList.Remove(boss);
					if (boss.FinderId == p.Id)
					{
						r.findReward = WantedReward(s, 2, 5 * boss.Rarity);
					}
					r.killReward = WantedReward(s, 50002, boss.Rarity);
					r.attendReward = WantedReward(s, 1, 100 * boss.Level);
				}
				else
				{
					s.Send(MsgType.S2C_BOSSINFO_CHANGE, new BossInfoChangeProto { changeType = 2, bossInfo = BuildWantedBoss(boss) });
				}
				r.instanId = boss.Id;
				r.curHP = boss.CurHp;
				r.hasShared = boss.IsShare;
				r.finderId = boss.FinderId;
				r.playerCurHP = q.playerHp;
				r.killNum = sWantedKills;
			});
			// The finder shares a boss that got away alive.
			Answer<WantedBossShareRequestProto, WantedBossShareResponseProto>(MsgType.C2S_SHARE_WANTED, MsgType.S2C_SHARE_WANTED, (s, q, r) =>
			{
				WantedBoss boss = sSharedList.Find(b => b.Id == q.instId);
				if (boss == null || boss.FinderId != s.Player.Id || boss.IsShare)
				{
					r.result = FAILED;
					return;
				}
				boss.IsShare = true;
			});
			// A shared boss dead or escaped leaves the list.
			Answer<BossOperateRequestProto, BossOperateResponseProto>(MsgType.C2S_BOSS_OPERATE, MsgType.S2C_BOSS_OPERATE, (s, q, r) =>
			{
				r.isAuto = q.isAuto;
				r.instanId = q.instId;
				WantedBoss boss = sSharedList.Find(b => b.Id == q.instId);
				if (boss == null || (boss.CurHp > 0 && boss.EscapeTime > Player.Now()))
				{
					r.result = FAILED;
					return;
				}
				sSharedList.Remove(boss);
			});
			// A kill-count reward, once, when the kills reach it.
			Answer<WantedDamageRewardRequestProto, WantedDamageRewardResponseProto>(MsgType.C2S_WANTED_DAMAGEREWARD, MsgType.S2C_WANTED_DAMAGEREWARD, (s, q, r) =>
			{
				int index = q.id - 1;
				if (index < 0 || index >= WantedRewardKills.Length || sWantedKills < WantedRewardKills[index] || sWantedRewardsGot.Contains(q.id))
				{
					r.result = FAILED;
					return;
				}
				sWantedRewardsGot.Add(q.id);
				r.reward = BuildWantedReward(index);
				int[] items = WantedRewardItems[index];
				for (int i = 0; i < items.Length; i += 2)
				{
					s.Give(items[i], items[i + 1]);
				}
			});
		}

		/// <summary>
		/// The wanted part of the enter-game message; the first builds the first wanted list.
		/// </summary>
		private static WantedProto BuildWanted(Player p)
		{
			if (sWantedList == null)
			{
				FindWantedBosses(p);
			}
			WantedProto wanted = new WantedProto { diamondTimes = sWantedDiamondTimes, killNum = sWantedKills };
			sWantedList.ForEach(b => wanted.wantedList.Add(BuildWantedBoss(b)));
			sSharedList.ForEach(b => wanted.shareList.Add(BuildWantedBoss(b)));
			for (int i = 0; i < WantedRewardKills.Length; i++)
			{
				wanted.rewardList.Add(BuildWantedReward(i));
			}
			wanted.alreadyGot.AddRange(sWantedRewardsGot);
			return wanted;
		}

		// A new wanted list: the next three bosses of the pool, found by the player.
		private static void FindWantedBosses(Player p)
		{
			sWantedList = new List<WantedBoss>();
			for (int i = 0; i < 3; i++)
			{
				int n = sWantedPoolNext++ % WantedPoolBoss.Length;
				sWantedList.Add(new WantedBoss { Id = sWantedNextId++, BossId = WantedPoolBoss[n], Level = WantedPoolLevel[n], Rarity = WantedPoolRarity[n], Difficulty = WantedPoolDifficulty[n],
					MaxHp = WantedPoolHp[n], CurHp = WantedPoolHp[n], EscapeTime = Player.Now() + WANTED_ESCAPE_MS, FinderId = p.Id, FinderName = p.Name });
			}
		}

		private static WantedBoss FindWanted(int id)
		{
			return sWantedList.Find(b => b.Id == id) ?? sSharedList.Find(b => b.Id == id);
		}

		// ConsumeConfig's WantedConsume: 10 diamonds a time, rows 1 to 5, the last for the later times.
		private static int WantedConsume(int times)
		{
			return 10 * Math.Min(times, 5);
		}

		// Gives a fight's reward and says what it was.
		private static ItemProto WantedReward(Session s, int itemId, double num)
		{
			s.Give(itemId, num);
			return Item(itemId, num);
		}

		private static WantedBossProto BuildWantedBoss(WantedBoss b)
		{
			return new WantedBossProto { instanceID = b.Id, bossID = b.BossId, level = b.Level, rarity = b.Rarity, maxHp = b.MaxHp, curHp = b.CurHp, escapeTime = b.EscapeTime,
				finderID = b.FinderId, finderName = b.FinderName, isAttack = b.IsAttack, killerID = b.KillerId, killerName = b.KillerName, isShare = b.IsShare };
		}

		private static WantedRewardProto BuildWantedReward(int index)
		{
			WantedRewardProto reward = new WantedRewardProto { id = index + 1, killNum = WantedRewardKills[index] };
			int[] items = WantedRewardItems[index];
			for (int i = 0; i < items.Length; i += 2)
			{
				reward.rewards.Add(Item(items[i], items[i + 1]));
			}
			return reward;
		}
	}
}
