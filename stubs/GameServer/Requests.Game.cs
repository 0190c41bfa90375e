// Stand-in for the game's server: the answers that change the player (stages, equipment,
// retinues, items, shops, mail, chat); the other screens' answers are in the other Requests.*.cs.
using System;
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// ---- stages and their battles ----

		private static void Stages()
		{
			Answer<IntIntProto, NormalStageBriefProto>(MsgType.C2S_STAGE_ENTER, MsgType.S2C_STAGE_BRIEF_STATE, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Stage stage = p.GetStage(q.intValue1);
				if (stage.Id != p.CurrentStageId)
				{
					p.StageProgress = 0;
				}
				p.CurrentStageId = stage.Id;
				p.CurrentRankId = q.intValue2;
				r.stageId = stage.Id;
				r.stageType = 1;
				r.level = stage.Level;
				r.bossId = stage.BossId;
				r.progress = p.StageProgress;
				r.recentProgress = p.StageProgress;
				r.difficulty = StageDifficulty(p.CurrentRankId, stage.Id);
				r.rankId = p.CurrentRankId;
				for (int i = 0; i < p.EnemiesPerStage; i++)
				{
					r.details.Add(Enemy(p, stage, i));
				}
			});
			// One enemy beaten (result 0; 1 is an enemy that left, as chests and altars do): its gold
			// and experience (and drop), progress towards the boss, and the enemy fought next.
			Answer<StageContinueRequestProto, StageStepProto>(MsgType.C2S_STAGE_CONTINUE, MsgType.S2C_STAGE_STEP_STATE, (s, q, r) =>
			{
				Player p = s.Player;
				Player.Stage stage = p.GetStage(q.stageId);
				r.currentStageId = stage.Id;
				r.rankId = q.rankId;
				r.detail = Enemy(p, stage, q.enemyId);
				if (q.result == 0)
				{
					s.Give(1, p.GoldPerEnemy);
					GiveDrop(s, stage, q.enemyId);
					r.heroLevelUp = s.GiveExp(p.ExpPerEnemy);
					p.StageProgress = Math.Min(100, p.StageProgress + 100.0 / p.EnemiesPerStage);
				}
				else
				{
					// No experience, so no level change for the client to apply.
					r.heroLevelUp = null;
				}
				r.progress = p.StageProgress;
				r.nextProcessId = q.enemyId + 1;
				// The client names the place it fights next and puts the next detail there.
				r.nextDetail = Enemy(p, stage, q.enemyId);
			});
			Answer<IntValueProto, StageLeaveProto>(MsgType.C2S_STAGE_LEAVE, MsgType.S2C_STAGE_LEAVE, (s, q, r) =>
			{
				r.stageId = q.value;
				r.stageType = 1;
				r.openedStageDetail = OpenedStage(s.Player);
			});
			Answer<IntIntProto, StageBossBattleInfoProto>(MsgType.C2S_STAGE_BATTLEBEGIN, MsgType.S2C_STAGE_BOSS_INFO, (s, q, r) => Boss(s.Player, s.Player.GetStage(q.intValue1), q.intValue2, r, s));
			Answer<StageBattleEndRequestProto, StageBossBattleResultProto>(MsgType.C2S_STAGE_BATTLEEND, MsgType.S2C_STAGE_BOSS_RESULT, (s, q, r) => BossEnd(s, s.Player.GetStage(q.stageId), q, r));
			Answer<IntIntIntProto, StageBossClearResultProto>(MsgType.C2S_STAGE_BOSS_CLEAR, MsgType.S2C_STAGE_BOSS_CLEAR, (s, q, r) => Sweep(s, s.Player.GetStage(q.intValue1), q, r));
			Answer<IntIntProto, BuyBossTimesResponseProto>(MsgType.C2S_BUY_STAGEBOSS_TIMES, MsgType.S2C_BUY_STAGEBOSS_TIMES, (s, q, r) => BuyBossTimes(s, q, r));
			On<LongValueProto>(MsgType.C2S_PLAYER_DEAD, (s, q) => { });
			On(MsgType.C2S_PLAYER_ALIVE, s => s.Send(MsgType.S2C_PLAYER_ALIVE));
			Answer<Nothing, HangupBeginResponseProto>(MsgType.C2S_HANGUP_BEGIN, MsgType.S2C_HANGUP_BEGIN, (s, q, r) =>
			{
				s.Player.HangUpStart = Player.Now();
				r.startTime = s.Player.HangUpStart;
			});
			Answer<Nothing, HangupEndResponseProto>(MsgType.C2S_HANGUP_END, MsgType.S2C_HANGUP_END, (s, q, r) =>
			{
				r.endTime = Player.Now();
				CountHangUp(s);
				s.Player.HangUpStart = 0;
				r.currentHangupTime = HangUpSince(s.Player);
			});
		}

		private static NormalStageDetailProto Enemy(Player p, Player.Stage stage, int process)
		{
			NormalStageDetailProto detail = Proto.New<NormalStageDetailProto>();
			detail.process = process;
			detail.enemyId = stage.Enemies.Count > 0 ? stage.Enemies[process % stage.Enemies.Count] : 0;
			detail.enemyLevel = stage.Level;
			detail.gold = p.GoldPerEnemy;
			detail.exp = p.ExpPerEnemy;
			AddPrefixAndDrop(p, stage, process, detail);
			return detail;
		}

		// ---- weapons: equip, level and rank paid in gold, raise in cracks and stones ----

		private static void Equipment()
		{
			On<IntValueProto>(MsgType.C2S_WEAPON_EQUIP, (s, q) => Equip(s, q.value, true, MsgType.S2C_WEAPON_EQUIP));
			On<IntValueProto>(MsgType.C2S_WEAPON_UNEQUIP, (s, q) => Equip(s, q.value, false, MsgType.S2C_WEAPON_UNEQUIP));
			Answer<IntIntProto, WeaponLevelChangeProto>(MsgType.C2S_WEAPON_STRENGTHEN, MsgType.S2C_WEAPON_LEVELUP, (s, q, r) =>
			{
				Player.Weapon w = s.Player.GetWeapon(q.intValue1);
				r.weaponId = q.intValue1;
				r.result = w == null ? FAILED : Strengthen(s, w, Math.Max(1, q.intValue2));
				if (w != null)
				{
					r.level = w.Level;
					r.rank = w.Rank;
					r.raise = w.Raise;
				}
			});
			Answer<IntIntProto, WeaponRankChangeProto>(MsgType.C2S_WEAPON_RANKUP, MsgType.S2C_WEAPON_RANKUP, (s, q, r) =>
			{
				Player.Weapon w;
				r.weaponId = q.intValue1;
				r.result = RaiseWeapon(s, q.intValue1, Math.Max(1, q.intValue2), x => x.Rank, (x, v) => x.Rank = v, 200, out w);
				if (r.result == 0)
				{
					// The gems go into the new rank (the client empties the slots too).
					Array.Clear(w.Inlays, 0, w.Inlays.Length);
					// A rank that opens an enchant slot brings its first enchant.
					r.newEnchant = OpenEnchantSlots(s.Player, w);
				}
				if (w != null)
				{
					r.level = w.Level;
					r.rank = w.Rank;
					r.raise = w.Raise;
				}
			});
			Answer<IntIntProto, WeaponRaiseChangeProto>(MsgType.C2S_WEAPON_RAISEUP, MsgType.S2C_WEAPON_RAISEUP, (s, q, r) =>
			{
				Player.Weapon w;
				r.weaponId = q.intValue1;
				w = s.Player.GetWeapon(q.intValue1);
				r.deltaRaise = w == null ? 0 : RaiseStars(s, w, q.intValue2);
				r.result = r.deltaRaise > 0 ? 0 : FAILED;
				if (w != null)
				{
					r.level = w.Level;
					r.rank = w.Rank;
					r.raise = w.Raise;
				}
			});
			// A gem set into a slot leaves the bag.
			Answer<IntIntIntProto, WeaponInlayChangeProto>(MsgType.C2S_WEAPON_DIAMOND_INLAY, MsgType.S2C_WEAPON_INLAY_CHANGE, (s, q, r) =>
			{
				r.weaponId = q.intValue1;
				r.inlayNum = q.intValue2;
				r.itemId = q.intValue3;
				Player.Weapon w = s.Player.GetWeapon(q.intValue1);
				if (w == null || (q.intValue3 > 0 && !s.Spend(q.intValue3, 1)))
				{
					r.result = FAILED;
					return;
				}
				if (q.intValue2 >= 1 && q.intValue2 <= 4)
				{
					w.Inlays[q.intValue2 - 1] = q.intValue3;
				}
			});
			// One key fills each empty slot with the gem it takes (58000 + colour * 100 + rank) when
			// the bag has one.
			Answer<IntIntProto, WeaponInlayOneKeyResponseProto>(MsgType.C2S_WEAPON_INLAY_ONEKEY, MsgType.S2C_WEAPON_INLAY_ONEKEY, (s, q, r) =>
			{
				Player.Weapon w = s.Player.GetWeapon(q.intValue1);
				r.weaponId = q.intValue1;
				if (w == null)
				{
					r.result = FAILED;
					return;
				}
				for (int i = 0; i < 4; i++)
				{
					int gem = 58000 + w.GemSlots[i] * 100 + w.Rank;
					if (w.Inlays[i] <= 0 && s.Spend(gem, 1))
					{
						w.Inlays[i] = gem;
					}
				}
				r.inlay1 = w.Inlays[0];
				r.inlay2 = w.Inlays[1];
				r.inlay3 = w.Inlays[2];
				r.inlay4 = w.Inlays[3];
			});
			// Composing makes the weapon from its cracks (item 30000 + id, 10 of them).
			Answer<IntValueProto, WeaponComposeResultProto>(MsgType.C2S_WEAPON_COMPOSE, MsgType.S2C_WEAPON_COMPOSE, (s, q, r) =>
			{
				r.weaponId = q.value;
				if (s.Player.GetWeapon(q.value) != null || !s.Spend(30000 + q.value, 10))
				{
					r.result = FAILED;
					return;
				}
				Player.Weapon weapon = new Player.Weapon { Id = q.value };
				s.Player.Weapons.Add(weapon);
				s.Send(MsgType.S2C_WEAPON_ADD, BuildWeapon(weapon));
			});
		}

		/// <summary>
		/// Levels a weapon up times, each level paid in gold as EquipmentLevelConfig's rows say: 10
		/// from level 1, doubling each level up to 160 from level 5 on. The weapon stops at the
		/// player's level (the strengthen screen's cap).
		/// </summary>
		private static int Strengthen(Session s, Player.Weapon w, int times)
		{
			times = Math.Min(times, s.Player.Level - w.Level);
			if (times <= 0)
			{
				return FAILED;
			}
			double cost = 0;
			for (int level = w.Level; level < w.Level + times; level++)
			{
				cost += 10 * Math.Pow(2, Math.Min(level, 5) - 1);
			}
			if (!s.Spend(1, cost))
			{
				return NO_GOLD;
			}
			w.Level += times;
			return 0;
		}

		/// <summary>
		/// Raises a weapon's stars: one (times 1) or as many as the player can pay (times 0). The
		/// star after raise r takes 2 * r of the weapon's cracks (item 30000 + id) and r raise
		/// stones (50001), as EquipmentRaiseConfig's rows say. Gives the stars gained.
		/// </summary>
		private static int RaiseStars(Session s, Player.Weapon w, int times)
		{
			int gained = 0;
			while (times == 0 || gained < times)
			{
				int cracks = 2 * w.Raise;
				if (s.Player.Count(30000 + w.Id) < cracks || s.Player.Count(50001) < w.Raise)
				{
					break;
				}
				s.Spend(30000 + w.Id, cracks);
				s.Spend(50001, w.Raise);
				w.Raise++;
				gained++;
			}
			return gained;
		}

		private static void Equip(Session s, int weaponId, bool equipped, int s2c)
		{
			Player.Weapon weapon = s.Player.GetWeapon(weaponId);
			if (weapon != null)
			{
				// The weapon takes the place of the one of its type (EquipmentConfig's ItemType).
				List<m.EquipmentConfig> types = Configs.Rows<m.EquipmentConfig>("EquipmentConfig");
				m.EquipmentConfig row = types.Find(t => t.ID == weaponId);
				int type = row == null ? 0 : row.ItemType;
				foreach (Player.Weapon other in s.Player.Weapons)
				{
					if (equipped && other != weapon && type > 0 && types.Exists(t => t.ID == other.Id && t.ItemType == type))
					{
						other.Equipped = false;
					}
				}
				weapon.Equipped = equipped;
				s.Send(s2c, Int(weaponId));
			}
		}

		private static int RaiseWeapon(Session s, int weaponId, int times, Func<Player.Weapon, int> get, Action<Player.Weapon, int> set, int price, out Player.Weapon weapon)
		{
			weapon = s.Player.GetWeapon(weaponId);
			return weapon == null ? FAILED : Raise(s, weapon, times, get, set, price);
		}

		/// <summary>
		/// Raises one value of a weapon or retinue by times, each step costing price * the value in gold.
		/// </summary>
		private static int Raise<T>(Session s, T thing, int times, Func<T, int> get, Action<T, int> set, int price)
		{
			double cost = 0;
			for (int i = 0; i < times; i++)
			{
				cost += price * (get(thing) + i);
			}
			if (!s.Spend(1, cost))
			{
				return NO_GOLD;
			}
			set(thing, get(thing) + times);
			return 0;
		}

		// ---- retinues ----

		private static void Retinues()
		{
			// Levels up as far as asked, up to the player's level, for experience books (50004):
			// EntourageExpConfig's 1 a level below 100, 3 below 200, then 8.
			Answer<IntIntIntProto, RetinueLevelUpResponseProto>(MsgType.C2S_RETINUE_LEVELUP, MsgType.S2C_RETINUE_LEVELUP, (s, q, r) =>
			{
				Player.Retinue x = s.Player.GetRetinue(q.intValue1);
				int times = Math.Max(1, q.intValue3);
				r.id = q.intValue1;
				r.result = FAILED;
				if (x != null && x.Level + times <= s.Player.Level)
				{
					double books = 0;
					for (int level = x.Level; level < x.Level + times; level++)
					{
						books += level < 100 ? 1 : level < 200 ? 3 : 8;
					}
					if (s.Spend(50004, books))
					{
						x.Level += times;
						r.result = 0;
					}
				}
				if (x != null)
				{
					r.level = x.Level;
					r.rank = x.Rank;
					r.raise = x.Star;
				}
				SendArenaPower(s);
			});
			// A rank for gold once every rune slot holds a rune; the runes go with it.
			Answer<IntIntIntProto, RetinueRankUpResponseProto>(MsgType.C2S_RETINUE_RANKUP, MsgType.S2C_RETINUE_RANKUP, (s, q, r) =>
			{
				Player.Retinue x = s.Player.GetRetinue(q.intValue1);
				r.id = q.intValue1;
				r.result = FAILED;
				if (x != null && !x.Runes.Contains(0))
				{
					r.result = RaiseRetinue(s, q.intValue1, Math.Max(1, q.intValue3), y => y.Rank, (y, v) => y.Rank = v, 200, out x);
				}
				if (r.result == 0)
				{
					x.Runes = new List<int> { 0, 0, 0, 0 };
				}
				if (x != null)
				{
					r.level = x.Level;
					r.rank = x.Rank;
					r.raise = x.Star;
				}
				SendArenaPower(s);
			});
			// A star (type 1), or as many as the stock pays for (type 0), each for the cracks
			// (EntourageConfig's RelatedCrackNumID) and raise stones (50003) that EntourageRaiseConfig's
			// row of the star it starts from names, once the player has its reborns; refused when the
			// star it reaches has no row.
			Answer<IntIntIntProto, RetinueStarUpResponseProto>(MsgType.C2S_RETINUE_STARUP, MsgType.S2C_RETINUE_STARUP, (s, q, r) =>
			{
				Player.Retinue x = s.Player.GetRetinue(q.intValue1);
				m.EntourageConfig config = x == null ? null : Configs.Rows<m.EntourageConfig>("EntourageConfig").Find(c => c.ID == x.Id);
				List<m.EntourageRaiseConfig> rows = Configs.Rows<m.EntourageRaiseConfig>("EntourageRaiseConfig");
				r.id = q.intValue1;
				r.result = FAILED;
				while (config != null)
				{
					m.EntourageRaiseConfig row = rows.Find(c => c.RaiseID == x.Star);
					if (row == null || !rows.Exists(c => c.RaiseID == x.Star + 1) || s.Player.Reborns < row.NeedPlayerRebornTimes
						|| s.Player.Count(config.RelatedCrackNumID) < row.CrackNumNeeded || s.Player.Count(50003) < row.RaiseStoneNum)
					{
						break;
					}
					s.Spend(config.RelatedCrackNumID, row.CrackNumNeeded);
					s.Spend(50003, row.RaiseStoneNum);
					x.Star++;
					r.deltaRaise++;
					r.result = 0;
					if (q.intValue3 == 1)
					{
						break;
					}
				}
				if (x != null)
				{
					r.level = x.Level;
					r.rank = x.Rank;
					r.raise = x.Star;
				}
				SendArenaPower(s);
			});
			// Into a formation slot; a retinue already in another slot leaves it.
			Answer<IntIntProto, RetinueInBattleResponseProto>(MsgType.C2S_RETINUE_IN_BATTLE, MsgType.S2C_RETINUE_INBATTLE, (s, q, r) =>
			{
				List<int> formation = s.Player.Formation;
				while (formation.Count < 10)
				{
					formation.Add(0);
				}
				int old = formation.IndexOf(q.intValue2);
				// The client sets the second slot too: without a swap it names the same slot again.
				r.secondFormation = q.intValue1;
				r.secondId = q.intValue2;
				if (old >= 0 && q.intValue2 != 0)
				{
					formation[old] = formation[q.intValue1];
					r.secondFormation = old;
					r.secondId = formation[old];
				}
				formation[q.intValue1] = q.intValue2;
				r.formation = q.intValue1;
				r.id = q.intValue2;
				SendArenaPower(s);
			});
			// Each empty rune slot takes a rune the player holds (items 59001 and up), the lowest first.
			Answer<IntIntProto, RetinueInlayOneKeyResponseProto>(MsgType.C2S_RETINUE_INLAY_ONEKEY, MsgType.S2C_RETINUE_INLAY_ONEKEY, (s, q, r) =>
			{
				Player.Retinue x = s.Player.GetRetinue(q.intValue1);
				r.id = q.intValue1;
				if (x == null)
				{
					r.result = FAILED;
					return;
				}
				for (int slot = 0; slot < x.Runes.Count; slot++)
				{
					List<int> runes = new List<int>();
					foreach (KeyValuePair<int, double> item in s.Player.Items)
					{
						if (item.Key > 59000 && item.Key < 60000 && item.Value >= 1)
						{
							runes.Add(item.Key);
						}
					}
					runes.Sort();
					if (x.Runes[slot] == 0 && runes.Count > 0 && s.Spend(runes[0], 1))
					{
						x.Runes[slot] = runes[0];
					}
				}
				r.runeHole0 = x.Runes[0];
				r.runeHole1 = x.Runes[1];
				r.runeHole2 = x.Runes[2];
				r.runeHole3 = x.Runes[3];
			});
			// Composing recruits the retinue from its cracks (item 40000 + id, 10 of them).
			Answer<IntValueProto, RetinueComposeResponseProto>(MsgType.C2S_RETINUE_COMPOSE, MsgType.S2C_RETINUE_COMPOSE, (s, q, r) =>
			{
				r.id = q.value;
				if (s.Player.GetRetinue(q.value) != null || !s.Spend(40000 + q.value, 10))
				{
					r.result = FAILED;
					return;
				}
				s.Player.Retinues.Add(new Player.Retinue { Id = q.value });
			});
			Answer<IntValueProto, RetinueMyRetinueOnResponse>(MsgType.C2S_RETINUE_MYRETINUE_ON, MsgType.S2C_RETINUE_MYRETINUE_ON, (s, q, r) => r.id = q.value);
			Answer<IntValueProto, RetinueMyRetinueOffResponse>(MsgType.C2S_RETINUE_MYRETINUE_OFF, MsgType.S2C_RETINUE_MYRETINUE_OFF, (s, q, r) => r.id = q.value);
			Answer<IntValueProto, RetinueMyWeaponOnResponse>(MsgType.C2S_RETINUE_MYWEAPON_ON, MsgType.S2C_RETINUE_MYWEAPON_ON, (s, q, r) => r.id = q.value);
			Answer<IntValueProto, RetinueMyWeaponOffResponse>(MsgType.C2S_RETINUE_MYWEAPON_OFF, MsgType.S2C_RETINUE_MYWEAPON_OFF, (s, q, r) => r.id = q.value);
			// Recruiting: a recruit ticket (50005) a draw from the ticket bag (card type 1), 100
			// diamonds a draw from the others (STORE_ENTER's prices), a single draw free while the
			// bag has its free draw, each giving one crack of a retinue, in turn across the draws.
			Answer<IntIntProto, DrawCardResponseProto>(MsgType.C2S_DRAWCARD, MsgType.S2C_DRAWCARD, (s, q, r) =>
			{
				int times = Math.Max(1, q.intValue2);
				long last;
				bool free = times == 1 && FreeDraws(s.Player, q.intValue1, out last) > 0;
				if (!free && (q.intValue1 == 1 ? !s.Spend(50005, times) : !s.Spend(2, 100 * times)))
				{
					r.result = q.intValue1 == 1 ? NO_TICKETS : NO_DIAMONDS;
					return;
				}
				if (free)
				{
					s.Player.LastFreeDraws[q.intValue1] = Player.Now();
				}
				r.freeRecruitTimes = FreeDraws(s.Player, q.intValue1, out last);
				r.lastRecruitTime = last;
				for (int i = 0; i < times; i++)
				{
					Player.Retinue retinue = s.Player.Retinues[s.Player.Draws++ % s.Player.Retinues.Count];
					s.Give(40000 + retinue.Id, 1);
					r.drawCardRewardList.Add(new DrawCardRewardProto { type = s.Player.ItemType(40000 + retinue.Id), id = 40000 + retinue.Id, num = 1, isFragMent = true });
				}
			});
		}

		/// <summary>
		/// A card bag's free draws: one once its interval (RetinueRecruitHUD's: 600 s for the ticket
		/// bag, 172,800 s for the diamond bags) has passed since its last free draw (given back).
		/// </summary>
		private static int FreeDraws(Player p, int bag, out long last)
		{
			p.LastFreeDraws.TryGetValue(bag, out last);
			return Player.Now() - last >= (bag == 1 ? 600000L : 172800000L) ? 1 : 0;
		}

		private static int RaiseRetinue(Session s, int retinueId, int times, Func<Player.Retinue, int> get, Action<Player.Retinue, int> set, int price, out Player.Retinue retinue)
		{
			retinue = s.Player.GetRetinue(retinueId);
			return retinue == null ? FAILED : Raise(s, retinue, times, get, set, price);
		}

		// ---- items, shops, mail, reborn ----

		private static void ItemsAndShops()
		{
			// Buying with diamonds at the prices of player.json (the raise stones 50001 and 50003 at
			// the 2 diamonds a stone the raise screens offer).
			Answer<IntIntProto, DiamondBuyCommodityResponseProto>(MsgType.C2S_DIAMONDBUY_COMMODITY, MsgType.S2C_DIAMONDBUY_COMMODITY, (s, q, r) =>
			{
				int price;
				int num = Math.Max(1, q.intValue2);
				r.itemID = q.intValue1;
				r.itemNum = num;
				if (!s.Player.ShopPrices.TryGetValue(q.intValue1, out price))
				{
					r.result = FAILED;
					return;
				}
				if (!s.Spend(2, price * num))
				{
					r.result = NO_DIAMONDS;
					return;
				}
				s.Give(q.intValue1, num);
			});
			Answer<IntValueProto, EnterStoreResponseProto>(MsgType.C2S_STORE_ENTER, MsgType.S2C_STOREENTER, (s, q, r) =>
			{
				// The shop's four bags (ShopPanel reads all four): recruit tickets, diamonds, and two
				// diamond bags for VIP 1 and 2, at the prices the recruit answer takes.
				for (int type = 1; type <= 4; type++)
				{
					CardBagDetailProto bag = Proto.New<CardBagDetailProto>();
					bag.cardType = type;
					bag.consumeType = type == 1 ? 1 : 2;
					bag.consumeOneTime = type == 1 ? 1 : 100;
					bag.consumeTenTimes = type == 1 ? 10 : 1000;
					bag.vipLevel = type <= 2 ? 0 : type - 2;
					long last;
					bag.freeRecruitTimes = FreeDraws(s.Player, type, out last);
					bag.lastRecruitTime = last;
					r.cardBagDetailList.Add(bag);
				}
			});
			Answer<MailRequestProto, MailGottenProto>(MsgType.C2S_MAIL_GOTTEN, MsgType.S2C_MAIL_GOTTEN, (s, q, r) =>
			{
				r.mailId = q.mailId;
				Player.Mail mail = s.Player.Mails.Find(m => m.Id == q.mailId);
				if (mail == null || mail.Gotten)
				{
					r.result = FAILED;
					return;
				}
				TakeMail(s, mail);
			});
			Answer<IntValueProto, OneKeyOpenMaisProto>(MsgType.C2S_MAIL_OPEN_ALL, MsgType.S2C_MAIL_OPEN_ALL, (s, q, r) =>
			{
				foreach (Player.Mail mail in s.Player.Mails.FindAll(m => !m.Gotten))
				{
					TakeMail(s, mail);
					foreach (KeyValuePair<int, double> item in mail.Rewards)
					{
						r.rewards.Add(new BaseItemProto { type = s.Player.ItemType(item.Key), id = item.Key, num = (int)item.Value, dNum = item.Value });
					}
				}
			});
			Answer<IntValueProto, IntIntProto>(MsgType.C2S_MAIL_REMOVE_ALL_READED, MsgType.S2C_MAIL_REMOVE_ALL_READED, (s, q, r) =>
			{
				s.Player.Mails.RemoveAll(m => m.Read && (m.Gotten || m.Rewards.Count == 0));
				r.intValue1 = q.value;
			});
			// Reborn: RebornConfig's row of the reborns done names the reborn stones (50002) it takes
			// and the talent points it gives, as the reborn screen shows them; the level it needs is
			// the client's, (reborns + 1) * 100. No row, no reborn.
			Answer<IntValueProto, RebornsResponseProto>(MsgType.C2S_HUMAN_REBORN, MsgType.S2C_HUMAN_REBORN_CHANGE, (s, q, r) =>
			{
				Player p = s.Player;
				m.RebornConfig row = Configs.Rows<m.RebornConfig>("RebornConfig").Find(c => c.RebornTimes == p.Reborns);
				r.reborns = p.Reborns;
				if (row == null || p.Level < (p.Reborns + 1) * 100 || !s.Spend(50002, row.NeedRebornStoneNum))
				{
					r.result = FAILED;
					return;
				}
				p.TalentPoints += row.TalentPt;
				p.Reborns++;
				r.reborns = p.Reborns;
				SendTalentChange(s);
			});
			// Recharge is not there: orders stay unpaid.
			On<IntIntProto>(MsgType.C2S_ORDER_CREATE, (s, q) => Unpaid(s));
			On<ReceiptValidatingRequestProto>(MsgType.C2S_RECEIPT_VALIDATING, (s, q) => Unpaid(s));
			On<YybPayRequestProto>(MsgType.C2S_YYB_PAY_M, (s, q) => Unpaid(s));
			Answer<Nothing, FirstRewardProto>(MsgType.C2S_FIRSTRECHARGE_REWARD, MsgType.S2C_FIRSTRECHARGE_REWARD, (s, q, r) => r.result = FAILED);
		}

		private static void TakeMail(Session s, Player.Mail mail)
		{
			mail.Read = true;
			mail.Gotten = true;
			foreach (KeyValuePair<int, double> item in mail.Rewards)
			{
				s.Give(item.Key, item.Value);
			}
		}

		private static void Unpaid(Session s)
		{
			s.Send(MsgType.S2C_Error_String, new StringValueProto { value = "充值未开放：订单未支付" });
		}

		// ---- chat ----

		private static void Social()
		{
			// The sender shows its own message once the send is confirmed; the others (none here)
			// would get it as S2C_NEW_CHAT. A world message (tab 1) takes a horn (50012), or without
			// one the 20 diamonds the chat screen offers instead.
			On<SendChatRequestProto>(MsgType.C2S_SEND_CHAT, (s, q) =>
			{
				SendChatResponseProto reply = new SendChatResponseProto();
				if (q.tabId == 1 && !s.Spend(50012, 1) && !s.Spend(2, 20))
				{
					reply.result = NO_DIAMONDS;
				}
				s.Send(MsgType.S2C_SEND_CHAT, reply);
			});
		}

		/// <summary>
		/// The requests that need no answer.
		/// </summary>
		private static void Plain()
		{
			// Arena results came back as a message the client no longer reads (S2C_END_ARENA is
			// marked removed): the end of a fight needs no answer.
			On<IntIntProto>(MsgType.C2S_END_ARENA, (s, q) => { });
		}
	}
}
