// Stand-in for the game's server: the one player it holds, read from player.json at the first login.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer
{
	public class Player
	{
		public class Weapon
		{
			public int Id { get; set; }
			public int Level { get; set; } = 1;
			public int Rank { get; set; } = 1;
			public int Raise { get; set; } = 1;
			public bool Equipped { get; set; }
			// The gems set in slots 1 to 4 (item ids, 0 for none).
			public int[] Inlays { get; set; } = new int[4];
			// The slots' gem colours, as EquipmentConfig's GemSlots of the weapon.
			public int[] GemSlots { get; set; } = new int[4];
			// The mystery stones (Stone ids, 0 for none) set in slots 5 and 6.
			public int[] Stones { get; set; } = new int[2];
			// The enchants of the slots (1 to 4) the weapon's rank has opened.
			public List<Enchant> Enchants { get; set; } = new List<Enchant>();
		}

		// An enchant slot's bonus: an EquipmentEnchantConfig type and its fraction (0.05 is 5%).
		public class Enchant
		{
			public int Slot { get; set; }
			public int Type { get; set; }
			public float Value { get; set; }
		}

		public class Retinue
		{
			public int Id { get; set; }
			public int Level { get; set; } = 1;
			public double Exp { get; set; }
			public int Rank { get; set; } = 1;
			public int Star { get; set; } = 1;
			// The rune in each of the four rune slots, 0 for none.
			public List<int> Runes { get; set; } = new List<int> { 0, 0, 0, 0 };
		}

		public class Stage
		{
			public int Id { get; set; }
			public int BossId { get; set; }
			public int Level { get; set; } = 1;
			public int Big { get; set; } = 1;
			public List<int> Enemies { get; set; } = new List<int>();
			// The enemies' prefixes and drops (Requests.StageEnemies.cs).
			public List<int> Prefixes { get; set; } = new List<int>();
			public List<int> Drops { get; set; } = new List<int>();
		}

		public class Mail
		{
			public long Id { get; set; }
			public string Title { get; set; } = "";
			public string Content { get; set; } = "";
			public Dictionary<int, double> Rewards { get; set; } = new Dictionary<int, double>();
			public bool Read { get; set; }
			public bool Gotten { get; set; }
			public long SendTime;
		}

		public class Talent
		{
			public int Id { get; set; }
			public int Level { get; set; } = 1;
			// Kept through a talent reset.
			public bool Locked;
		}

		public class StoreItem
		{
			public int ItemId { get; set; }
			public int Num { get; set; } = 1;
			public int CostType { get; set; } = 1;
			public long Cost { get; set; }
			public bool Sold { get; set; }
		}

		// Another player: an arena opponent, and one the player can befriend.
		public class Opponent
		{
			public int Id { get; set; }
			public string Name { get; set; } = "";
			public bool IsMale { get; set; } = true;
			public int Level { get; set; } = 1;
			public int Rank { get; set; }
			public double BattlePower { get; set; }
			// Days since last online (0: in game); the guild's master may be impeached after a week.
			public int OfflineDays { get; set; }
			// The arena formation (slot by slot) and the results the rankings list, by list
			// ("ladder", "wanted", "survivor", "guildBoss", "skill", "heroDraw").
			public List<Retinue> Retinues { get; set; } = new List<Retinue>();
			public Dictionary<string, double> Scores { get; set; } = new Dictionary<string, double>();
		}

		public class Union
		{
			public int Id { get; set; }
			public string Name { get; set; } = "";
			public int Icon { get; set; } = 1;
			public int Level { get; set; } = 1;
			public string Master { get; set; } = "";
			// The other players in it (the first its master) and today's altar progress.
			public List<int> MemberIds { get; set; } = new List<int>();
			public int Altar { get; set; }
			// Kept while playing (Requests.Guild.cs): the posts (player id: 0 master, 1 vice, 3
			// member), applicants, texts, experience, log, boss target and points.
			public Dictionary<int, int> Posts;
			public List<int> Applicants = new List<int>();
			public string Notice = "";
			public string Recruit = "";
			public double Exp;
			public List<KeyValuePair<long, string>> Log = new List<KeyValuePair<long, string>>();
			public int BossTarget;
			public Dictionary<int, int> BossPoints = new Dictionary<int, int>();
		}

		// A daily task or achievement: what it counts (Kind), how many it needs, and its reward.
		public class Task
		{
			public int Id { get; set; }
			public string Kind { get; set; } = "";
			public string Description { get; set; } = "";
			public double Need { get; set; } = 1;
			public Dictionary<int, double> Rewards { get; set; } = new Dictionary<int, double>();
			public bool Gotten { get; set; }
			// A daily task's vitality, given with its reward.
			public int Vitality { get; set; }
		}

		public int Id { get; set; } = 10001;
		public string Name { get; set; } = "";
		public bool IsMale { get; set; } = true;
		public int Level { get; set; } = 1;
		public double Exp { get; set; }
		public int Reborns { get; set; }
		public double Gold { get; set; }
		public int Diamonds { get; set; }
		public double Energy { get; set; }
		public int Stamina { get; set; }
		public int VipLevel { get; set; }
		public double VipExp { get; set; }
		public Dictionary<int, int> ItemTypes { get; set; } = new Dictionary<int, int>();
		public Dictionary<int, double> Items { get; set; } = new Dictionary<int, double>();
		public List<Weapon> Weapons { get; set; } = new List<Weapon>();
		public List<Retinue> Retinues { get; set; } = new List<Retinue>();
		// The tutorials (GuideConfig's GuideID) the player has finished.
		public List<int> Guides { get; set; } = new List<int>();
		public List<int> Formation { get; set; } = new List<int>();
		public List<Stage> Stages { get; set; } = new List<Stage>();
		public int EnemiesPerStage { get; set; } = 5;
		public double GoldPerEnemy { get; set; }
		public double ExpPerEnemy { get; set; }
		public double BossGold { get; set; }
		public double BossExp { get; set; }
		public Dictionary<int, int> ShopPrices { get; set; } = new Dictionary<int, int>();
		public List<Mail> Mails { get; set; } = new List<Mail>();
		// The enchant types a slot rolls among (EquipmentEnchantConfig's rows) and the fractions
		// between which its value falls (EquipmentConfig's EnchantEffectPercentageFloor and Ceiling).
		public List<int> EnchantTypes { get; set; } = new List<int>();
		public float EnchantFloor { get; set; }
		public float EnchantCeiling { get; set; }
		// The functions (UnlockConfig ids) the player has unlocked.
		public List<int> Functions { get; set; } = new List<int>();
		// The battle power the arena compares (the client reports it as it grows).
		public double BattlePower { get; set; }
		public string Notice { get; set; } = "";
		public List<Opponent> Opponents { get; set; } = new List<Opponent>();
		public List<Union> Unions { get; set; } = new List<Union>();
		// The other players who have asked to be the player's friend.
		public List<int> FriendRequests { get; set; } = new List<int>();
		public List<Task> Tasks { get; set; } = new List<Task>();
		public List<Task> Achievements { get; set; } = new List<Task>();
		public List<Dictionary<int, double>> SignRewards { get; set; } = new List<Dictionary<int, double>>();
		// Talents: the points left, the talents there are to learn (in turn), the points learning
		// the next one costs while owning 0, 1, 2 ... (TalentCreateConfig); raising a talent from
		// level L costs L points (TalentLevelConfig).
		public long TalentPoints { get; set; }
		public List<int> TalentIds { get; set; } = new List<int>();
		public List<int> TalentCreateCosts { get; set; } = new List<int>();
		public List<Talent> Talents { get; set; } = new List<Talent>();
		// The rune mana composing a rune spends.
		public double RuneMana { get; set; }
		// The soul fragments the soul fixing spends (won from stage bosses).
		public int Soul { get; set; }
		// Buying times: the diamonds the n-th buy of a day costs (ConsumeConfig), what one buy of
		// stamina or reborn stones gives.
		public List<int> BuyTimesPrices { get; set; } = new List<int>();
		public int StaminaPerBuy { get; set; }
		public int RebornStonesPerBuy { get; set; }
		public Dictionary<int, int> BuyTimes { get; set; } = new Dictionary<int, int>();
		// The secret store's goods; a refresh puts them all on sale again.
		public List<StoreItem> SecretStore { get; set; } = new List<StoreItem>();
		// The other stores' goods by store id (1 arena, 3 ladder, 4 death coins; 2 is SecretStore).
		public Dictionary<int, List<StoreItem>> Stores { get; set; } = new Dictionary<int, List<StoreItem>>();
		// The functions' version the server runs (FunctionVersionManager: the wish well needs 4).
		public int FunctionVersion { get; set; }
		// Gift codes and what each gives once; the soul stones on the wish list with the whole
		// server's wishes for each, the diamonds the n-th wish of a day costs (ConsumeConfig), and
		// how many of the stone one wish gives.
		public Dictionary<string, Dictionary<int, double>> Coupons { get; set; } = new Dictionary<string, Dictionary<int, double>>();
		public Dictionary<int, int> WishTotals { get; set; } = new Dictionary<int, int>();
		public List<int> WishPrices { get; set; } = new List<int>();
		public int StonesPerWish { get; set; }
		// The gamble: the gold one costs, the ore it gives; five masters, the first open, each
		// gamble opening the next.
		public int GambleGold { get; set; }
		public int GambleOre { get; set; }
		// The black market's pots (id, item) and the marketeer's own pot (its price the diamonds
		// a capture costs); a smash costs what BlackMarketCostConfig says.
		public List<Pot> Pots { get; set; } = new List<Pot>();
		public Pot NpcPot { get; set; }
		// The cave: the explorations a day, the progress one gives (a level is 100), the item the
		// last new level found.
		public int CaveTurns { get; set; }
		public int CaveStep { get; set; }
		public Pot CaveItem { get; set; }
		// The mystery stones in the bag; three refine into the next stone (id + 1) a level up.
		public List<Stone> Stones { get; set; } = new List<Stone>();
		// The gift boxes (item type 18) and what one holds, as GiftConfig's rows say; the ancestors'
		// altar's daily windows (from and to hour, UTC+8); the wheel of fortune's draws (recharging
		// earns them).
		public Dictionary<int, Dictionary<int, double>> GiftBoxes { get; set; } = new Dictionary<int, Dictionary<int, double>>();
		public List<int[]> AltarHours { get; set; } = new List<int[]>();
		public int DialDraws { get; set; }
		// The belief (the preaching board's points) the player starts with.
		public int Belief { get; set; }
		// The day of the game the player is on (1 the day the character is made): the seven-day
		// targets' days, then the ages'.
		public int Day { get; set; } = 1;
		// While hung up, an enemy of the stage falls every so many seconds.
		public int HangUpKillSeconds { get; set; } = 10;
		// The hard-mode bosses; the ones open at the start have "open".
		public List<HardBoss> HardBosses { get; set; } = new List<HardBoss>();
		// The soul contract: the other player who has asked the player, the partner, when signed.
		public int ContractApplicant { get; set; }
		public int ContractPartner { get; set; }
		public long ContractSignTime { get; set; }

		// A hard-mode (death mode) boss: a big stage of a rank, as the configs have it (BigStageConfig's
		// BossIDDMode, the DifficultyConfig row of StageRankConfig's DifficultyBaseDMode plus the big
		// stage's Difficulty, and that row's DropGroupIDd, the ChallengeTimes of its first small stage,
		// which the client keeps its record under), the big stage a kill opens next, and how far the
		// player has got with it.
		public class HardBoss
		{
			public int Rank { get; set; } = 1;
			public int Big { get; set; }
			public int Stage { get; set; }
			public int BossId { get; set; }
			public int Difficulty { get; set; }
			public int ChallengeTimes { get; set; }
			public Dictionary<int, double> Drops { get; set; } = new Dictionary<int, double>();
			public int NextRank { get; set; } = 1;
			public int NextBig { get; set; }
			public bool Open { get; set; }
			public int Star { get; set; }
			public int Times { get; set; }
			public int BuyTimes { get; set; }
		}

		public class Stone
		{
			public int Id { get; set; }
			public int StoneId { get; set; }
			public int Level { get; set; }
			// Set in a weapon's slot.
			public bool InLay;
		}

		public class Pot
		{
			public int Id { get; set; }
			public int ItemId { get; set; }
			public double Num { get; set; }
			public int Price { get; set; }
			public bool Hit;
		}

		// Kept while playing, not read from the file.
		public int CurrentStageId;
		public int CurrentRankId = 1;
		public double StageProgress;
		public int BossBattleTimes;
		public long HangUpStart;
		public int ArenaToken;
		public int DamageToken;
		public int ArenaRank;
		public int ArenaBattleTimes;
		public int UnionId;
		public List<int> UnionApplies = new List<int>();
		// The guild's day for the player (Requests.Guild.cs): altar donated and boxes claimed, shop
		// buys, boss damage and rewards claimed, and when the player last left a guild.
		public bool Donated;
		public List<int> AltarGotten = new List<int>();
		public Dictionary<int, int> GuildShopBought = new Dictionary<int, int>();
		public double GuildBossDamage;
		public bool GuildBossBoxClaimed;
		public bool GuildBossGoldClaimed;
		public long LastQuitTime;
		public List<int> Friends = new List<int>();
		public int Vitality;
		public int SignedDays;
		public int LastSignDay;
		public int MineTimes;
		public int MineAccumulated;
		public List<string> UsedCoupons = new List<string>();
		public Dictionary<int, int> MyWishes = new Dictionary<int, int>();
		public int WishTimes;
		public int GambleMasters = 1;
		public int PotHits;
		public int CaveLevel = 1;
		public int CaveProgress;
		public int CaveTurnsUsed;
		public bool CaveItemFound;
		public long CaveStart;
		public double DiamondsSpent;
		public int MineResets;
		public long LastHangUpTake = Now();
		// Each card bag's last free draw and the draws made (their retinues go in turn).
		public Dictionary<int, long> LastFreeDraws = new Dictionary<int, long>();
		public int Draws;
		// The talent page in use (1 or 2; TalentPoints and Talents are its own) and the other
		// page's talents: both pages share the points earned.
		public int TalentTab = 1;
		public List<Talent> IdleTalents = new List<Talent>();
		// The arena's formation (retinue ids of the ten slots), the main one's until changed.
		public List<int> ArenaFormation;
		// The last hard-mode fight lost, and how many were lost today.
		public long HardFailTime;
		public int HardFailsToday;

		public static Player Load(string path)
		{
			JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
			Player player = JsonSerializer.Deserialize<Player>(File.ReadAllText(path), options);
			for (int i = 0; i < player.Mails.Count; i++)
			{
				player.Mails[i].Id = i + 1;
				player.Mails[i].SendTime = Now();
			}
			player.CurrentStageId = player.Stages.Count > 0 ? player.Stages[0].Id : 0;
			return player;
		}

		public Stage GetStage(int id)
		{
			return Stages.Find(s => s.Id == id) ?? (Stages.Count > 0 ? Stages[0] : new Stage { Id = id });
		}

		public HardBoss GetHardBoss(int rank, int big)
		{
			return HardBosses.Find(h => h.Rank == rank && h.Big == big);
		}

		public List<StoreItem> Store(int id)
		{
			List<StoreItem> goods;
			return id == 2 ? SecretStore : Stores.TryGetValue(id, out goods) ? goods : new List<StoreItem>();
		}

		public Weapon GetWeapon(int id)
		{
			return Weapons.Find(w => w.Id == id);
		}

		public Retinue GetRetinue(int id)
		{
			return Retinues.Find(r => r.Id == id);
		}

		public double Count(int itemId)
		{
			switch (itemId)
			{
				case 1: return Gold;
				case 2: return Diamonds;
				case 3: return Energy;
			}
			double num;
			return Items.TryGetValue(itemId, out num) ? num : 0;
		}

		public int ItemType(int itemId)
		{
			int type;
			return ItemTypes.TryGetValue(itemId, out type) ? type : 5;
		}

		/// <summary>
		/// Adds (or, negative, takes) an item; items 1, 2 and 3 are gold, diamonds and energy.
		/// </summary>
		public void Add(int itemId, double num)
		{
			switch (itemId)
			{
				case 1: Gold += num; return;
				case 2: Diamonds += (int)num; return;
				case 3: Energy += num; return;
			}
			Items[itemId] = Count(itemId) + num;
		}

		/// <summary>
		/// The experience the next level needs: ExpConfig's rows are 100 * level * level.
		/// </summary>
		public static double ExpNeeded(int level)
		{
			return 100.0 * level * level;
		}

		/// <summary>
		/// Adds experience and levels up while it reaches the next level's need.
		/// </summary>
		public void AddExp(double exp)
		{
			Exp += exp;
			while (Exp >= ExpNeeded(Level))
			{
				Exp -= ExpNeeded(Level);
				Level++;
			}
		}

		public static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}
