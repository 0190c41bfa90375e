// Stand-in for the game's server: a weapon's enchant slots. The slots 1 to 4 open at ranks 2, 4, 7
// and 11 (HelperTools.GetRankNeededForTargetEnchantSlot), each with a rolled enchant; the enchant
// screen rolls one slot again, or all the open slots at once. The client asks no price for either
// and takes the new roll as it comes, so the server keeps it at once.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		private static readonly Random sEnchantRandom = new Random();
		private static readonly int[] sEnchantSlotRanks = { 2, 4, 7, 11 };

		private static void Enchant()
		{
			// One slot (intValue2) of the weapon (intValue1). The answer always carries the slot's
			// enchant, as the client reads it before the result.
			Answer<IntIntProto, WeaponEnchantRefreshProto>(MsgType.C2S_WEAPONENCHANT_REFRESH, MsgType.S2C_WEAPONENCHANT_REFRESH, (s, q, r) =>
			{
				Player.Weapon w = s.Player.GetWeapon(q.intValue1);
				r.weaponId = q.intValue1;
				Player.Enchant enchant = w == null ? null : w.Enchants.Find(e => e.Slot == q.intValue2);
				if (enchant == null)
				{
					r.result = FAILED;
					r.enchant = new WeaponEnchantProto { id = q.intValue2 };
					return;
				}
				RollEnchant(s.Player, enchant);
				r.enchant = EnchantProto(enchant);
			});
			// Every open slot of the weapon (value) rolls again; the answer lists them all.
			Answer<IntValueProto, WeaponEnchantAllRefreshProto>(MsgType.C2S_WEAPONENCHANT_ALLREFRESH, MsgType.S2C_WEAPONENCHANT_ALLREFRESH, (s, q, r) =>
			{
				Player.Weapon w = s.Player.GetWeapon(q.value);
				r.weaponId = q.value;
				if (w == null || w.Enchants.Count == 0)
				{
					r.result = FAILED;
					return;
				}
				foreach (Player.Enchant enchant in w.Enchants)
				{
					RollEnchant(s.Player, enchant);
					r.enchant.Add(EnchantProto(enchant));
				}
			});
		}

		/// <summary>
		/// Gives each slot the weapon's rank has opened and that has no enchant yet its first roll;
		/// the last slot so opened, or null when none was.
		/// </summary>
		private static WeaponEnchantProto OpenEnchantSlots(Player p, Player.Weapon w)
		{
			WeaponEnchantProto opened = null;
			for (int slot = 1; slot <= sEnchantSlotRanks.Length; slot++)
			{
				if (w.Rank < sEnchantSlotRanks[slot - 1] || w.Enchants.Exists(e => e.Slot == slot))
				{
					continue;
				}
				Player.Enchant enchant = new Player.Enchant { Slot = slot };
				RollEnchant(p, enchant);
				w.Enchants.Add(enchant);
				opened = EnchantProto(enchant);
			}
			return opened;
		}

		/// <summary>
		/// One of the enchant types, its value a tenth of a percent step between the floor and the
		/// ceiling, both included (the ceiling itself marks the slot as full).
		/// </summary>
		private static void RollEnchant(Player p, Player.Enchant enchant)
		{
			enchant.Type = p.EnchantTypes[sEnchantRandom.Next(p.EnchantTypes.Count)];
			int steps = (int)Math.Round((p.EnchantCeiling - p.EnchantFloor) * 1000);
			int step = sEnchantRandom.Next(steps + 1);
			enchant.Value = step == steps ? p.EnchantCeiling : (float)Math.Round(p.EnchantFloor + step / 1000.0, 3);
		}

		private static WeaponEnchantProto EnchantProto(Player.Enchant enchant)
		{
			return new WeaponEnchantProto { id = enchant.Slot, type = enchant.Type, value = enchant.Value };
		}
	}
}
