// Stand-in for the game's server: the talent page's lock, reset and page switch, the retinues'
// runes and deities, the gems and mystery stones of weapons, the arena formation.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// ItemConfig's GemValue: of each rune, the rune mana composing one costs; of the gems of
		// each rank (58000 + colour * 100 + rank, ranks 1 to 16), 50 + 50 * rank: the essence
		// (energy) composing one from a lesser gem costs is the difference.
		private static readonly Dictionary<int, double> sRuneValues = new Dictionary<int, double> { { 59001, 20 } };
		const int TOP_GEM_RANK = 16;
		// The mystery stone ore (item 21) raising a stone from level L costs, L times over; a
		// stone broken down gives it back for each level it has.
		const int STONE_ORE = 21;
		const int STONE_ORE_A_LEVEL = 5;
		// The belief a deity slot's setting or refresh costs (DeityLevelConfig's DeityCost by slot
		// index) and the deities (DeityConfig ids) a roll gives. A retinue of rank 22 (black) opens
		// the slots priced there, the first holding its starting deity; the others open at
		// rarities the configs don't reach.
		private static readonly int[] sDeityCosts = { 100, 200, 400 };
		private static readonly int[] sDeityIds = { 1, 2 };
		const int DEITY_RANK = 22;
		const int DEITY_SLOTS = 16;
		// Each retinue's deity slots, and the new deity a refresh offers for a slot (by retinue id
		// * 16 + slot) until it is taken or refused.
		private static readonly Dictionary<int, List<GodhoodProto>> sGodhoods = new Dictionary<int, List<GodhoodProto>>();
		private static readonly Dictionary<int, GodhoodProto> sDeityOffers = new Dictionary<int, GodhoodProto>();
		private static readonly Random sDeityRandom = new Random();

		private static void TalentsRetinuesGems()
		{
			TalentPages();
			Runes();
			Gems();
			Deities();
			ArenaFormation();
		}

		// ---- the talent pages ----

		private static void TalentPages()
		{
			Answer<IntIntProto, TalentLockResponseProto>(MsgType.C2S_TALENT_LOCK, MsgType.S2C_TALENTLOCK, (s, q, r) =>
			{
				Player.Talent talent = s.Player.Talents.Find(t => t.Id == q.intValue1);
				r.tabId = s.Player.TalentTab;
				r.id = q.intValue1;
				r.locked = q.intValue2;
				if (talent == null)
				{
					r.result = FAILED;
					return;
				}
				talent.Locked = q.intValue2 == 1;
			});
			// A reset forgets the page's unlocked talents and gives back the points they cost, for
			// the diamonds the talent screen names: 10 for each unlocked talent and 10 * n * n for
			// the n locked ones (no talent here lowers it).
			Answer<Nothing, TalentRemoveResponseProto>(MsgType.C2S_TALENT_REMOVE, MsgType.S2C_TALENT_REMOVE, (s, q, r) =>
			{
				Player p = s.Player;
				int locked = p.Talents.FindAll(t => t.Locked).Count;
				int unlocked = p.Talents.Count - locked;
				r.tabId = p.TalentTab;
				if (unlocked == 0)
				{
					r.result = FAILED;
				}
				else if (!s.Spend(2, 10 * unlocked + 10 * locked * locked))
				{
					r.result = NO_DIAMONDS;
				}
				else
				{
					long total = p.TalentPoints + TalentsCost(p, p.Talents);
					p.Talents.FindAll(t => !t.Locked).ForEach(t => r.ids.Add(t.Id));
					p.Talents.RemoveAll(t => !t.Locked);
					p.TalentPoints = total - TalentsCost(p, p.Talents);
				}
				r.talent = p.TalentPoints;
				r.diamond = p.Diamonds;
			});
			// The other page goes into use with its own talents; the points left follow.
			Answer<IntValueProto, IntIntProto>(MsgType.C2S_CHANGE_TALENT_TAB, MsgType.S2C_CHANGE_TALENT_TAB, (s, q, r) =>
			{
				Player p = s.Player;
				r.intValue2 = q.value;
				if (q.value != 1 && q.value != 2)
				{
					r.intValue1 = FAILED;
					return;
				}
				if (q.value != p.TalentTab)
				{
					long total = p.TalentPoints + TalentsCost(p, p.Talents);
					List<Player.Talent> idle = p.IdleTalents;
					p.IdleTalents = p.Talents;
					p.Talents = idle;
					p.TalentPoints = total - TalentsCost(p, p.Talents);
					p.TalentTab = q.value;
				}
			});
		}

		/// <summary>
		/// The points a page's talents cost: the n-th learnt TalentCreateCosts[n], a talent raised
		/// to level L 1 + 2 + ... + (L - 1).
		/// </summary>
		private static long TalentsCost(Player p, List<Player.Talent> talents)
		{
			long cost = 0;
			for (int i = 0; i < talents.Count; i++)
			{
				cost += i < p.TalentCreateCosts.Count ? p.TalentCreateCosts[i] : 0;
				cost += (long)talents[i].Level * (talents[i].Level - 1) / 2;
			}
			return cost;
		}

		// ---- runes ----

		private static void Runes()
		{
			// Composing runes for rune mana; they go into the bag (the client sets the new one at once).
			Answer<IntIntProto, RuleComposeResultProto>(MsgType.C2S_RUNE_COMPOSE, MsgType.S2C_RUNE_COMPOSE, (s, q, r) =>
			{
				Player p = s.Player;
				double value;
				int times = Math.Max(1, q.intValue2);
				r.runeId = q.intValue1;
				r.runeMana = p.RuneMana;
				if (!sRuneValues.TryGetValue(q.intValue1, out value) || p.RuneMana < value * times)
				{
					r.result = FAILED;
					return;
				}
				p.RuneMana -= value * times;
				s.Give(q.intValue1, times);
				r.num = times;
				r.runeMana = p.RuneMana;
			});
			// A rune from the bag into an empty slot of the retinue.
			Answer<IntIntIntProto, RetinueRunesInlayResponseProto>(MsgType.C2S_RETINUE_RUNES_INLAY, MsgType.S2C_RETINUE_RUNESINLAY, (s, q, r) =>
			{
				Player.Retinue x = s.Player.GetRetinue(q.intValue1);
				r.id = q.intValue1;
				r.runesHole = q.intValue2;
				r.runesId = q.intValue3;
				if (x == null || q.intValue2 < 0 || q.intValue2 >= x.Runes.Count || x.Runes[q.intValue2] != 0 || !s.Spend(q.intValue3, 1))
				{
					r.result = FAILED;
					return;
				}
				x.Runes[q.intValue2] = q.intValue3;
			});
		}

		// ---- gems and mystery stones ----

		private static void Gems()
		{
			// A lesser gem of the same colour and the essence between their values make the gem (the
			// client then sets it).
			Answer<DiamondComposeRequestProto, DiamandComposeResultProto>(MsgType.C2S_DIAMOND_COMPOSE, MsgType.S2C_DIAMOND_COMPOSE, (s, q, r) =>
			{
				Player p = s.Player;
				int baseRank = q.baseId % 100;
				int targetRank = q.targetId % 100;
				bool known = q.baseId / 100 == q.targetId / 100 && baseRank >= 1 && baseRank < targetRank && targetRank <= TOP_GEM_RANK;
				double essence = known ? 50 * (targetRank - baseRank) : 0;
				if (!known || p.Count(q.baseId) < 1 || p.Energy < essence)
				{
					r.result = FAILED;
					r.diamond = p.Energy;
					return;
				}
				s.Spend(q.baseId, 1);
				s.Spend(3, essence);
				s.Give(q.targetId, 1);
				r.diamond = p.Energy;
			});
			// Mystery stones: raise a level (1) for ore, break down (2) into ore, set into a weapon's
			// slot 5 or 6 (4; a stone there comes out), take out of it (5).
			Answer<OperationMysteryStoneRequestProto, OperationMysteryStoneResponseProto>(MsgType.C2S_OPERATION_MYSTERYSTONE, MsgType.S2C_OPERATION_MYSTERYSTONE, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Stone stone = p.Stones.Find(x => x.Id == q.id);
				Player.Weapon weapon = p.GetWeapon(q.weaponId);
				bool slot = weapon != null && (q.slot == 5 || q.slot == 6);
				bool done = false;
				if (stone != null)
				{
					switch (q.operation)
					{
						case 1:
							done = s.Spend(STONE_ORE, STONE_ORE_A_LEVEL * stone.Level);
							if (done)
							{
								stone.Level++;
							}
							break;
						case 2:
							done = !stone.InLay;
							if (done)
							{
								p.Stones.Remove(stone);
								s.Give(STONE_ORE, STONE_ORE_A_LEVEL * stone.Level);
								r.mysteryStoneOreNum = STONE_ORE_A_LEVEL * stone.Level;
								MysteryStoneInfoProto gone = BuildStone(stone);
								gone.num = 0;
								s.Send(MsgType.S2C_MYSTERYSTONE_CHANGE, gone);
							}
							break;
						case 4:
							done = slot && !stone.InLay;
							if (done)
							{
								Player.Stone old = p.Stones.Find(x => x.Id == weapon.Stones[q.slot - 5]);
								if (old != null)
								{
									old.InLay = false;
									s.Send(MsgType.S2C_MYSTERYSTONE_CHANGE, BuildStone(old));
								}
								SetStone(s, weapon, q.slot, stone);
							}
							break;
						case 5:
							done = slot && weapon.Stones[q.slot - 5] == stone.Id;
							if (done)
							{
								SetStone(s, weapon, q.slot, null);
								stone.InLay = false;
							}
							break;
					}
				}
				if (!done)
				{
					r.result = FAILED;
				}
				if (stone != null)
				{
					r.mysteryStoneInfo = BuildStone(stone);
					r.mysteryStoneInfo.num = p.Stones.Contains(stone) ? 1 : 0;
				}
			});
		}

		/// <summary>
		/// Sets a stone (or none) into a weapon's stone slot and tells the client the slot's stone.
		/// </summary>
		private static void SetStone(Session s, Player.Weapon weapon, int slot, Player.Stone stone)
		{
			weapon.Stones[slot - 5] = stone == null ? 0 : stone.Id;
			if (stone != null)
			{
				stone.InLay = true;
			}
			s.Send(MsgType.S2C_WEAPON_INLAY_CHANGE, new WeaponInlayChangeProto { weaponId = weapon.Id, inlayNum = slot, itemId = weapon.Stones[slot - 5] });
		}

		// ---- deities ----

		private static void Deities()
		{
			Answer<IntIntProto, GodhoodSetResponseProto>(MsgType.C2S_GODHOOD_SET, MsgType.S2C_GodHood_Set, (s, q, r) =>
			{
				GodhoodProto slot = DeitySlot(s.Player, q.intValue1, q.intValue2);
				if (slot == null || !slot.enabled || slot.set || !SpendBelief(s, sDeityCosts[slot.index]))
				{
					r.result = FAILED;
					return;
				}
				r.godHoodInfo = RollDeity(slot, slot);
			});
			// A refresh (not of the starting deity) offers a new deity for the slot's price.
			Answer<IntIntProto, GodhoodRefreshResponseProto>(MsgType.C2S_GODHOOD_REFRESH, MsgType.S2C_GodHood_Refresh, (s, q, r) =>
			{
				GodhoodProto slot = DeitySlot(s.Player, q.intValue1, q.intValue2);
				if (slot == null || !slot.set || slot.index == 0 || !SpendBelief(s, sDeityCosts[slot.index]))
				{
					r.result = FAILED;
					return;
				}
				r.godHoodInfo = slot;
				GodhoodProto offer = RollDeity(slot, new GodhoodProto());
				sDeityOffers[q.intValue1 * DEITY_SLOTS + q.intValue2] = offer;
				r.idNew = offer.id;
				r.qualityNew = offer.quality;
				r.attackNew = offer.ATK;
				r.HPNew = offer.HP;
				r.recoverNew = offer.recover;
			});
			// The offer taken replaces the slot's deity; refused, the slot keeps its own.
			Answer<GodhoodRefreshConfirmRequestProto, GodhoodRefreshConfirmResponseProto>(MsgType.C2S_GODHOOD_REFRESH_CONFIRM, MsgType.S2C_GodHood_Refresh_Confirm, (s, q, r) =>
			{
				GodhoodProto slot = DeitySlot(s.Player, q.retinueId, q.index);
				GodhoodProto offer;
				int key = q.retinueId * DEITY_SLOTS + q.index;
				if (slot == null || !sDeityOffers.TryGetValue(key, out offer))
				{
					r.result = FAILED;
					return;
				}
				sDeityOffers.Remove(key);
				r.godHoodInfo = slot;
				if (q.confirm)
				{
					slot.id = offer.id;
					slot.quality = offer.quality;
					slot.HP = offer.HP;
					slot.ATK = offer.ATK;
					slot.recover = offer.recover;
				}
			});
		}

		/// <summary>
		/// A retinue's deity slots, opened the first time it is seen at rank 22 or above.
		/// </summary>
		private static List<GodhoodProto> Deities(Player.Retinue retinue)
		{
			List<GodhoodProto> slots;
			if (!sGodhoods.TryGetValue(retinue.Id, out slots))
			{
				slots = new List<GodhoodProto>();
				sGodhoods[retinue.Id] = slots;
			}
			if (slots.Count == 0 && retinue.Rank >= DEITY_RANK)
			{
				for (int index = 0; index < sDeityCosts.Length; index++)
				{
					slots.Add(new GodhoodProto { index = index, enabled = true });
				}
				RollDeity(slots[0], slots[0]);
			}
			return slots;
		}

		private static GodhoodProto DeitySlot(Player p, int retinueId, int index)
		{
			Player.Retinue retinue = p.GetRetinue(retinueId);
			List<GodhoodProto> slots = retinue == null ? null : Deities(retinue);
			return slots != null && index >= 0 && index < slots.Count ? slots[index] : null;
		}

		private static GodhoodsProto BuildDeities(Player.Retinue retinue)
		{
			GodhoodsProto deities = new GodhoodsProto { retinueID = retinue.Id };
			deities.godHoodInfoList.AddRange(Deities(retinue));
			return deities;
		}

		/// <summary>
		/// Rolls a deity for the slot into the given contract: which deity, its quality (0 to 3) and
		/// a bonus to life, attack or recovery that grows with the quality and the slot.
		/// </summary>
		private static GodhoodProto RollDeity(GodhoodProto slot, GodhoodProto into)
		{
			into.index = slot.index;
			into.enabled = true;
			into.set = true;
			into.id = sDeityIds[sDeityRandom.Next(sDeityIds.Length)];
			into.quality = sDeityRandom.Next(4);
			into.HP = 0;
			into.ATK = 0;
			into.recover = 0;
			int bonus = 10 * (into.quality + 1) * (slot.index + 1);
			switch (sDeityRandom.Next(3))
			{
				case 0: into.HP = bonus; break;
				case 1: into.ATK = bonus; break;
				default: into.recover = bonus; break;
			}
			return into;
		}

		/// <summary>
		/// Takes belief (the preaching board's, Requests.Belief.cs) if the player has it.
		/// </summary>
		private static bool SpendBelief(Session s, int cost)
		{
			if (sBeliefPoint < cost)
			{
				return false;
			}
			sBeliefPoint -= cost;
			s.Send(MsgType.S2C_BELIEF_BELIEFVALUE_CHANGE, Int(sBeliefPoint));
			return true;
		}

		// ---- the arena formation ----

		private static void ArenaFormation()
		{
			// The arena's ten slots take the retinues sent (0 for none, each owned retinue once).
			Answer<FormationChangeRequestProto, ArenaFormationChangeResponseProto>(MsgType.C2S_ARENA_FORMATION_CHANGE, MsgType.S2C_ARENA_FORMATION_CHANGE, (s, q, r) =>
			{
				Player p = s.Player;
				List<int> formation = new List<int>(p.ArenaFormation ?? p.Formation);
				while (formation.Count < 10)
				{
					formation.Add(0);
				}
				foreach (RetinueFormationProto slot in q.formation)
				{
					bool owned = slot.retinueId == 0 || p.GetRetinue(slot.retinueId) != null;
					if (slot.formationId < 0 || slot.formationId >= formation.Count || !owned)
					{
						r.result = FAILED;
						r.retinueFormationList.AddRange(Formation(p.ArenaFormation ?? p.Formation));
						return;
					}
					formation[slot.formationId] = slot.retinueId;
				}
				p.ArenaFormation = formation;
				r.retinueFormationList.AddRange(Formation(formation));
				SendArenaPower(s);
			});
		}

		/// <summary>
		/// A formation's ten slots as the client reads them.
		/// </summary>
		private static List<RetinueFormationProto> Formation(List<int> retinueIds)
		{
			List<RetinueFormationProto> slots = new List<RetinueFormationProto>();
			for (int slot = 0; slot < 10; slot++)
			{
				slots.Add(new RetinueFormationProto { formationId = slot, retinueId = slot < retinueIds.Count ? retinueIds[slot] : 0 });
			}
			return slots;
		}
	}
}
