// Stand-in for the game's server: what it answers to each request NetSender sends (MsgType.C2S_*),
// with the numbers and contracts NetReceiver reads (MsgType.S2C_*).
using System;
using System.Collections.Generic;
using System.Reflection;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// ErrorCodeConfig rows the client shows for a failed answer.
		const int FAILED = 1;
		const int NO_DIAMONDS = 2;
		const int NO_GOLD = 3;

		private static readonly Dictionary<int, Action<Session, byte[]>> sTable = new Dictionary<int, Action<Session, byte[]>>();
		private static readonly Dictionary<int, string> sNames = new Dictionary<int, string>();
		private static readonly object sPlayerLock = new object();
		private static Player sPlayer;

		static Requests()
		{
			foreach (FieldInfo field in typeof(MsgType).GetFields())
			{
				sNames[(int)field.GetValue(null)] = field.Name;
			}
			Login();
			Stages();
			Equipment();
			Retinues();
			ItemsAndShops();
			Social();
			Plain();
			PlayerRequests();
			SocialScreens();
			RulesMinesSoul();
			SmallScreens();
			ChallengeFights();
			LadderTrial();
			ActivitiesDrawsMining();
			Belief();
			SecretPlaces();
			HardBoss();
			Wanted();
			TalentsRetinuesGems();
			Enchant();
			Targets();
			Smithy();
			Guild();
			Friends();
			ActivityPages();
			ClientRules();
			ArenaAndRankings();
		}

		public static void Dispatch(Session session, int type, byte[] payload)
		{
			Action<Session, byte[]> handler;
			if (!sTable.TryGetValue(type, out handler))
			{
				Console.WriteLine("socket: no answer for " + Name(type));
				return;
			}
			if (type != MsgType.C2S_HEARTBEAT)
			{
				Console.WriteLine("socket: " + Name(type));
			}
			if (session.Player == null && type != MsgType.C2S_LOGIN)
			{
				return;
			}
			lock (sPlayerLock)
			{
				try
				{
					handler(session, payload);
				}
				catch (Exception e)
				{
					Console.WriteLine("socket: " + Name(type) + " failed: " + e.Message);
				}
			}
		}

		private static string Name(int type)
		{
			string name;
			return sNames.TryGetValue(type, out name) ? name : type.ToString();
		}

		// ---- the table's kinds of entry ----

		/// <summary>
		/// A request that carries a T.
		/// </summary>
		private static void On<T>(int c2s, Action<Session, T> act)
		{
			sTable[c2s] = (s, payload) => act(s, Proto.Decode<T>(payload));
		}

		/// <summary>
		/// A request without payload.
		/// </summary>
		private static void On(int c2s, Action<Session> act)
		{
			sTable[c2s] = (s, payload) => act(s);
		}

		/// <summary>
		/// A request that carries a TReq, answered with one TResp under s2c that fill sets.
		/// </summary>
		private static void Answer<TReq, TResp>(int c2s, int s2c, Action<Session, TReq, TResp> fill)
		{
			sTable[c2s] = (s, payload) =>
			{
				TResp reply = Proto.New<TResp>();
				fill(s, Proto.Decode<TReq>(payload), reply);
				s.Send(s2c, reply);
			};
		}

		private static IntValueProto Int(int value)
		{
			return new IntValueProto { value = value };
		}

		private static ItemProto Item(int id, double num)
		{
			return new ItemProto { id = id, num = num, type = sPlayer.ItemType(id) };
		}

		// ---- login and entering the game ----

		private static void Login()
		{
			On<LoginRequestProto>(MsgType.C2S_LOGIN, (s, q) =>
			{
				// A Project_L account logs in with "account|password": a registered account must match.
				string[] parts = q.session.Split('|');
				string password;
				lock (LoginHttp.Accounts)
				{
					if (parts.Length == 2 && LoginHttp.Accounts.TryGetValue(parts[0], out password) && password != parts[1])
					{
						s.Send(MsgType.S2C_LOGINERROR, Int(-4));
						return;
					}
				}
				lock (sPlayerLock)
				{
					if (sPlayer == null)
					{
						sPlayer = Player.Load(Program.PlayerFile);
						sBeliefPoint = sPlayer.Belief;
					}
					s.Player = sPlayer;
					s.Send(MsgType.S2C_SESSION, new LoginUserInfoProto { session = q.session, userInfo = "" });
					if (sPlayer.Name.Length == 0)
					{
						s.Send(MsgType.S2C_NOCHARRET);
					}
					else
					{
						EnterGame(s);
					}
				}
			});
			On<CreateCharRequestProto>(MsgType.C2S_CREATE_CHAR, (s, q) =>
			{
				s.Player.Name = q.name;
				s.Player.IsMale = q.isMale;
				EnterGame(s);
			});
			// The heartbeat (every three seconds) counts what a hung-up player's stage has given and
			// sends the functions newly unlocked.
			On(MsgType.C2S_HEARTBEAT, s =>
			{
				CountHangUp(s);
				UnlockFunctions(s, true);
			});
			On<StringValueProto>(MsgType.C2S_SERVERLOG, (s, q) => Console.WriteLine("client log: " + q.value));
			On<IntValueProto>(MsgType.C2S_SERVER_TEST, (s, q) => s.Send(MsgType.S2C_SERVER_TEST, Int(q.value)));
			On(MsgType.C2S_GET_NOTICE, s => s.Send(MsgType.S2C_NOTICE, new StringValueProto { value = s.Player.Notice }));
			On<IntValueProto>(MsgType.C2S_GUIDE_DONE, (s, q) => s.Player.Guides.Add(q.value));
			On<IntIntProto>(MsgType.C2S_FUNCTION_LOCK_CHANGE, (s, q) =>
			{
				FunctionLockChangeProto reply = new FunctionLockChangeProto();
				reply.functions.Add(new IntBoolProto { intValue = q.intValue1, boolValue = q.intValue2 != 0 });
				s.Send(MsgType.S2C_FUNCTION_LOCK_CHANGE, reply);
			});
			On<LongValueProto>(MsgType.C2S_ACHIEVEMENT_POWER_CHANGE, (s, q) =>
			{
				s.Player.BattlePower = q.value;
				s.Send(MsgType.S2C_ACHIEVEMENT_POWER_CHANGE, new LongValueProto { value = q.value });
				SendArenaPower(s);
			});
		}

		/// <summary>
		/// The enter-game message with the whole player, then the ten login messages whose
		/// arrival GameMain waits for (flags 0x3FF) before it loads the main scene, and the day of
		/// the seven-day targets (or the age).
		/// </summary>
		private static void EnterGame(Session s)
		{
			Player p = s.Player;
			UnlockFunctions(s, false);
			s.Send(MsgType.S2C_FUNCTION_VERSION, Int(p.FunctionVersion));
			s.Send(MsgType.S2C_ENTERGAMERET, new EnterGameRetProto { data = Proto.Encode(BuildChar(p)) });
			s.Send(MsgType.S2C_LOGIN_NEW_CONFIG, new StringValueProto { value = "" });
			s.Send(MsgType.S2C_LOGIN_RELATION, BuildRelation(p));
			s.Send(MsgType.S2C_LOGIN_MAILNUM, new MailNumProto { unreadSystemMailNum = p.Mails.FindAll(m => !m.Read).Count });
			s.Send(MsgType.S2C_LOGIN_INVITATIONNUM, Proto.New<InvitationNumProto>());
			s.Send(MsgType.S2C_LOGIN_NOTICE, new StringValueProto { value = p.Notice });
			s.Send(MsgType.S2C_LOGIN_EVENT, Proto.New<EventBriefInfoProto>());
			s.Send(MsgType.S2C_LOGIN_BROADCAST, Proto.New<WorldBroadcastProto>());
			s.Send(MsgType.S2C_LOGIN_BOSS, Proto.New<BossListDetailProto>());
			s.Send(MsgType.S2C_LOGIN_PVP, Proto.New<PvPBriefProto>());
			s.Send(MsgType.S2C_LOGIN_EXTRA, Proto.New<EnterGameCharExtraProto>());
			SendArenaPower(s);
			SendTargetDays(s);
			s.StartRealTime();
		}

		private static EnterGameCharProto BuildChar(Player p)
		{
			long now = Player.Now();
			EnterGameCharProto c = Proto.New<EnterGameCharProto>();
			c.cid = p.Id;
			c.TDPlayerID = p.Id;
			c.TDServerID = 1;
			c.name = p.Name;
			c.isMale = p.IsMale;
			c.lv = p.Level;
			c.exp = p.Exp;
			c.reborns = p.Reborns;
			c.gold = p.Gold;
			c.diamond = p.Diamonds;
			c.energy = p.Energy;
			c.stamina = p.Stamina;
			c.viplevel = p.VipLevel;
			c.vipexp = p.VipExp;
			c.currentTime = now;
			c.lastStaminaUseTime = now;
			foreach (Player.Weapon w in p.Weapons)
			{
				OpenEnchantSlots(p, w);
				c.weapons.weapons.Add(BuildWeapon(w));
				if (w.Equipped)
				{
					c.weapons.equippedIds.values.Add(w.Id);
				}
			}
			foreach (Player.Retinue r in p.Retinues)
			{
				RetinueProto retinue = Proto.New<RetinueProto>();
				retinue.id = r.Id;
				retinue.lv = r.Level;
				retinue.exp = r.Exp;
				retinue.rank = r.Rank;
				retinue.star = r.Star;
				for (int slot = 0; slot < r.Runes.Count; slot++)
				{
					retinue.runes.Add(new IntIntProto { intValue1 = slot, intValue2 = r.Runes[slot] });
				}
				retinue.godhoods = BuildDeities(r);
				c.retinues.Add(retinue);
			}
			// Ten formation slots, as the client makes when it gets none.
			for (int slot = 0; slot < 10; slot++)
			{
				c.retinueFormation.Add(new RetinueFormationProto { formationId = slot, retinueId = slot < p.Formation.Count ? p.Formation[slot] : 0 });
			}
			// The challenge counters ClientClass routes by id (boss, arena, secret place, ladder,
			// goblin, mine, grand secret place, reborn stones, rules).
			foreach (int id in new[] { 1, 2, 3, 4, 5, 6, 8, 10, 12 })
			{
				c.challenges.Add(new ChallengeInfoProto { id = id, battleTimes = TriesShown(p, id), buyTimes = Bought(p, id), totalTimes = DAILY_TIMES });
			}
			foreach (KeyValuePair<int, double> item in p.Items)
			{
				c.items.items.Add(Item(item.Key, item.Value));
			}
			Player.Stage stage = p.GetStage(p.CurrentStageId);
			c.normalstage.currentStageId = stage.Id;
			c.normalstage.level = stage.Level;
			c.normalstage.bossId = stage.BossId;
			c.normalstage.progress = p.StageProgress;
			c.normalstage.difficulty = StageDifficulty(p.CurrentRankId, stage.Id);
			c.normalstage.openedStageDetail = OpenedStage(p);
			c.bossInfo = BuildBossInfo();
			c.stagehangup.currentHangUpTime = HangUpSince(p);
			c.rulemana = p.RuneMana;
			c.guide.values.AddRange(p.Guides);
			AddStarMarkAndResonance(p, c);
			AddTalents(p, c);
			AddRules(p, c);
			// The arena formation starts as the main one.
			c.arena.retinueFormation.AddRange(p.ArenaFormation == null ? c.retinueFormation : Formation(p.ArenaFormation));
			c.arena.rank = p.ArenaRank;
			c.arenaToken = p.ArenaToken;
			c.damageToken = p.DamageToken;
			foreach (Player.Opponent o in p.Opponents)
			{
				c.arena.opponents.Add(BuildOpponent(o));
			}
			c.unionInfo.unionId = p.UnionId;
			c.unionInfo.unionApplyIds.AddRange(p.UnionApplies);
			c.unionInfo.unionGold = (int)p.Count(UnionGoldItem);
			c.unionInfo.lastQuitTime = p.LastQuitTime;
			c.unionInfo.bossChallengeTimes = 3 - sGuildBossChallengeTimes;
			c.unionInfo.bossBoxClaimed = p.GuildBossBoxClaimed;
			c.unionInfo.bossUnionGoldClaimed = p.GuildBossGoldClaimed;
			c.contSign = BuildContSign(p);
			foreach (int function in p.Functions)
			{
				c.lockinfo.functions.Add(new IntBoolProto { intValue = function, boolValue = true });
			}
			c.gambleStone = BuildGambleStone(p);
			c.blackMarket = BuildBlackMarket(p);
			c.mysteryCave = BuildCave(p);
			c.wantedInfo = BuildWanted(p);
			c.MysteryStone = new MysteryStoneProto();
			p.Stones.ForEach(stone => c.MysteryStone.msInfo.Add(BuildStone(stone)));
			c.belief = BuildBelief();
			AddSecretPlaces(p, c);
			c.hardstage = BuildHardStage(p);
			return c;
		}

		private static WeaponProto BuildWeapon(Player.Weapon w)
		{
			WeaponProto weapon = Proto.New<WeaponProto>();
			weapon.id = w.Id;
			weapon.lv = w.Level;
			weapon.rank = w.Rank;
			weapon.raise = w.Raise;
			weapon.equipped = w.Equipped;
			weapon.inlay1 = w.Inlays[0];
			weapon.inlay2 = w.Inlays[1];
			weapon.inlay3 = w.Inlays[2];
			weapon.inlay4 = w.Inlays[3];
			weapon.inlay5 = w.Stones[0];
			weapon.inlay6 = w.Stones[1];
			weapon.alchemyAttribute = AlchemyAttribute(w.Id);
			foreach (Player.Enchant enchant in w.Enchants)
			{
				weapon.enchant.Add(EnchantProto(enchant));
			}
			return weapon;
		}

		private static NormalStageOpenProto OpenedStage(Player p)
		{
			// The furthest stage opened (Requests.StageRules.cs), with the progress made there.
			Player.Stage stage = p.GetStage(OpenedStageId(p));
			m.BigStageConfig big = BigStageOf(stage.Id);
			bool there = stage.Id == p.CurrentStageId && sOpenedRank == p.CurrentRankId;
			return new NormalStageOpenProto { rankId = sOpenedRank, bigStageId = big == null ? stage.Big : big.ID, smallStageId = stage.Id, process = there ? p.StageProgress : 0 };
		}
	}
}
