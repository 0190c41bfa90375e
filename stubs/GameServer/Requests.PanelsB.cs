// Stand-in for the game's server: the answers of the rule and realm screen, the mining fields
// (back yard and cliff mountain) and the time-limit activity pages.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The rules (RuleConfig ids) with the fruit that forces their next level and the talents
		// (TalentConfig ids) each must have learnt to rise plainly; the player's realm and levels.
		private static readonly int[] sRuleIds = { 1, 2 };
		private static readonly int[] sRuleFruits = { 50001, 50003 };
		private static readonly int[][] sRuleTalents = { new[] { 1 }, new[] { 2, 3 } };
		private static readonly Dictionary<int, int> sRuleLevels = new Dictionary<int, int>();
		private static int sRealmLevel;

		private static void PanelsBRequests()
		{
			// A rule rises a level: plainly (manner 0) when the player has learnt its talents, forced
			// (1) for 10 of its fruit a talent missing.
			Answer<IntIntProto, RuleUpLevelResponseProto>(MsgType.C2S_RULE_UP, MsgType.S2C_RULE_UP, (s, q, r) =>
			{
				int index = Array.IndexOf(sRuleIds, q.intValue1);
				r.rule = q.intValue1;
				r.manner = q.intValue2;
				if (index < 0)
				{
					r.result = FAILED;
					return;
				}
				int missing = MissingTalents(s.Player, index);
				if ((q.intValue2 == 0 && missing > 0) || (q.intValue2 == 1 && !s.Spend(sRuleFruits[index], missing * 10)) || q.intValue2 > 1)
				{
					r.result = FAILED;
					return;
				}
				sRuleLevels[q.intValue1] = RuleLevel(q.intValue1) + 1;
				RulesIdProto rule = BuildRule(s.Player, index);
				r.level = rule.level;
				r.talentIds.AddRange(rule.talentIds);
				r.ownedTalentIds.AddRange(rule.ownedTalentIds);
			});
			// The realm rises a level when as many rules as its number have reached its level plus
			// one and the player has been reborn as often as its number.
			Answer<Nothing, RealmUpLevelResponseProto>(MsgType.C2S_REALM_UP, MsgType.S2C_REALM_UP, (s, q, r) =>
			{
				int next = sRealmLevel + 1;
				int ready = 0;
				foreach (int id in sRuleIds)
				{
					if (RuleLevel(id) >= next + 1)
					{
						ready++;
					}
				}
				if (ready < next || s.Player.Reborns < next)
				{
					r.result = FAILED;
					return;
				}
				sRealmLevel = next;
				r.level = sRealmLevel;
			});
		}

		private static int RuleLevel(int rule)
		{
			int level;
			return sRuleLevels.TryGetValue(rule, out level) ? level : 1;
		}

		private static int MissingTalents(Player p, int index)
		{
			int missing = 0;
			foreach (int talent in sRuleTalents[index])
			{
				if (!p.Talents.Exists(t => t.Id == talent))
				{
					missing++;
				}
			}
			return missing;
		}

		private static RulesIdProto BuildRule(Player p, int index)
		{
			RulesIdProto rule = new RulesIdProto { rule = sRuleIds[index], level = RuleLevel(sRuleIds[index]) };
			rule.talentIds.AddRange(sRuleTalents[index]);
			foreach (int talent in sRuleTalents[index])
			{
				if (p.Talents.Exists(t => t.Id == talent))
				{
					rule.ownedTalentIds.Add(talent);
				}
			}
			return rule;
		}

		// The rules and realm the enter-game message carries.
		private static void AddRules(Player p, EnterGameCharProto c)
		{
			c.rules = new RulesProto { realmLevel = sRealmLevel };
			for (int i = 0; i < sRuleIds.Length; i++)
			{
				c.rules.detail.Add(BuildRule(p, i));
			}
		}
	}
}
