// Stand-in for the game's server: the smithy's smelting and the alchemy. No config table of the
// client names what smelting gives or what alchemy costs and gives, so these rules are the
// server's own: a piece smelted gives 10 rune mana and 100 gold for each step of its rarity
// (ItemConfig's Rarity); an alchemy costs 1000 gold and raises one of the weapon's seven alchemy
// attributes by its formula's step, up to ten steps for each break rank the weapon has (plus one);
// a break costs 200 diamonds, up to rank 5. The client's own rules: only a weapon of rank 22 (red)
// takes alchemy (EquipmentListPanel), and a new batch of formulas costs 100 diamonds unless its
// free time has come (AlchemyPanel's confirmation).
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		const int SMELT_MANA = 10;
		const int SMELT_GOLD = 100;
		const int ALCHEMY_RANK = 22;
		const int ALCHEMY_GOLD = 1000;
		const int ALCHEMY_STEPS = 10;
		const int ALCHEMY_BREAK_DIAMONDS = 200;
		const int ALCHEMY_TOP_BREAK = 5;
		const int ALCHEMY_REFRESH_DIAMONDS = 100;
		const long ALCHEMY_FREE_MS = 8 * 3600 * 1000;
		// Formula n raises attribute n - 1 (HP, attack, defence, critical rate, critical damage,
		// parry rate, parry damage) by its step; three formulas are offered, new ones in turn.
		private static readonly int[] sFormulaSteps = { 100, 10, 10, 5, 5, 5, 5 };
		private static readonly List<int> sFormulas = new List<int> { 1, 2, 3 };
		private static int sNextFormula = 4;
		// The next free batch of formulas (the first is free from the start).
		private static long sAlchemyFreeTime = Player.Now();
		// Each weapon's alchemy attributes, by weapon id.
		private static readonly Dictionary<int, AlchemyAttributeProto> sAlchemy = new Dictionary<int, AlchemyAttributeProto>();

		private static void Smithy()
		{
			// Every piece asked for must be in the bag and of the types the package lets the player
			// smelt (ItemConfig's ItemType 1 to 4); all go at once.
			Answer<ItemsProto, MeltResponseProto>(MsgType.C2S_BLACKSMITH_MELT, MsgType.S2C_BlackSmith_Melt, (s, q, r) =>
			{
				Player p = s.Player;
				int steps = 0;
				foreach (ItemProto item in q.items)
				{
					m.ItemConfig row = Configs.Rows<m.ItemConfig>("ItemConfig").Find(c => c.ID == item.id);
					if (item.num <= 0 || row == null || row.ItemType < 1 || row.ItemType > 4 || p.Count(item.id) < item.num)
					{
						r.result = FAILED;
						return;
					}
					steps += row.Rarity * (int)item.num;
				}
				if (steps == 0)
				{
					r.result = FAILED;
					return;
				}
				foreach (ItemProto item in q.items)
				{
					s.Spend(item.id, item.num);
				}
				p.RuneMana += SMELT_MANA * steps;
				s.Send(MsgType.S2C_RULEMANA_CHANGE, new RulemanaChangeProto { rulemana = p.RuneMana });
				s.Give(1, SMELT_GOLD * steps);
				r.reward.Add(Item(1, SMELT_GOLD * steps));
			});
			On(MsgType.C2S_ENTER_ALCHEMY, s => s.Send(MsgType.S2C_ENTER_ALCHEMY, AlchemyInfo()));
			// A weapon (intValue1) of rank 22 and an offered formula (intValue2) whose attribute is
			// below its cap; the formula used gives way to the next one.
			Answer<IntIntProto, AlchemyResponseProto>(MsgType.C2S_ALCHEMY, MsgType.S2C_ALCHEMY, (s, q, r) =>
			{
				Player.Weapon w = s.Player.GetWeapon(q.intValue1);
				int slot = sFormulas.IndexOf(q.intValue2);
				if (w == null || w.Rank < ALCHEMY_RANK || slot < 0)
				{
					r.result = FAILED;
					return;
				}
				AlchemyAttributeProto a = AlchemyAttribute(w.Id);
				int[] values = AlchemyValues(a);
				int step = sFormulaSteps[q.intValue2 - 1];
				int cap = step * ALCHEMY_STEPS * (a.curBreakRank + 1);
				if (values[q.intValue2 - 1] >= cap)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(1, ALCHEMY_GOLD))
				{
					r.result = NO_GOLD;
					return;
				}
				values[q.intValue2 - 1] = Math.Min(cap, values[q.intValue2 - 1] + step);
				SetAlchemyValues(a, values);
				sFormulas[slot] = NextFormula();
				r.newFormula = new AlchemyFormulaProto { id = sFormulas[slot] };
				r.targetWeaponInfo = BuildWeapon(w);
			});
			Answer<IntValueProto, AlchemyBreakResponseProto>(MsgType.C2S_ALCHEMY_BREAK, MsgType.S2C_ALCHEMY_BREAK, (s, q, r) =>
			{
				Player.Weapon w = s.Player.GetWeapon(q.value);
				r.weaponID = q.value;
				AlchemyAttributeProto a = w == null ? null : AlchemyAttribute(w.Id);
				if (a == null || w.Rank < ALCHEMY_RANK || a.curBreakRank >= ALCHEMY_TOP_BREAK)
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, ALCHEMY_BREAK_DIAMONDS))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				a.curBreakRank++;
				r.curBreakRank = a.curBreakRank;
			});
			// Free once its time has come (the next free one eight hours on), else for diamonds.
			Answer<Nothing, AlchemyRefreshProto>(MsgType.C2S_ALCHEMY_REFRESH, MsgType.S2C_ALCHEMY_REFRESH, (s, q, r) =>
			{
				long now = Player.Now();
				if (now >= sAlchemyFreeTime)
				{
					sAlchemyFreeTime = now + ALCHEMY_FREE_MS;
				}
				else if (!s.Spend(2, ALCHEMY_REFRESH_DIAMONDS))
				{
					r.result = NO_DIAMONDS;
					r.alchemy = AlchemyInfo();
					return;
				}
				for (int i = 0; i < sFormulas.Count; i++)
				{
					sFormulas[i] = NextFormula();
				}
				r.alchemy = AlchemyInfo();
			});
		}

		private static AlchemyProto AlchemyInfo()
		{
			AlchemyProto info = new AlchemyProto { nextFreeTime = sAlchemyFreeTime };
			sFormulas.ForEach(id => info.formula.Add(new AlchemyFormulaProto { id = id }));
			return info;
		}

		private static int NextFormula()
		{
			int id = sNextFormula;
			sNextFormula = sNextFormula % sFormulaSteps.Length + 1;
			return id;
		}

		/// <summary>
		/// The weapon's alchemy attributes (all 0 at first).
		/// </summary>
		private static AlchemyAttributeProto AlchemyAttribute(int weaponId)
		{
			AlchemyAttributeProto a;
			if (!sAlchemy.TryGetValue(weaponId, out a))
			{
				a = new AlchemyAttributeProto();
				sAlchemy[weaponId] = a;
			}
			return a;
		}

		private static int[] AlchemyValues(AlchemyAttributeProto a)
		{
			return new[] { a.HP, a.damageATK, a.damageReduction, a.criticalRate, a.criticalDamage, a.parryRate, a.parryDamage };
		}

		private static void SetAlchemyValues(AlchemyAttributeProto a, int[] v)
		{
			a.HP = v[0];
			a.damageATK = v[1];
			a.damageReduction = v[2];
			a.criticalRate = v[3];
			a.criticalDamage = v[4];
			a.parryRate = v[5];
			a.parryDamage = v[6];
		}
	}
}
