// Stand-in for the game's server: the mines and the cave by the client's configs: a dig's gold
// (JewelCostConfig), the back yard's and the cliff mountain's mines (MineConfig's item of the
// kind, HomemineConfig's amount of the level, each ten minutes as the cliff mountain's pop-up
// says, BuildNeeded's gold for a level), the cave's found item (MysteryCaveConfig's row of the
// level, as its preview shows).
// Its own rules, where nothing in the client names one: the back yard's mines have run one round
// when the server starts; a cliff mountain mine holds its eight hours' yield; the cave finds the
// row's items in turn, level by level.
using System;
using System.Collections.Generic;

namespace GameServer
{
	public static partial class Requests
	{
		private const long MineRound = 600000;
		// When each back-yard mine's yield was last counted into its store.
		private static readonly long[] sBackYardCounted = { Player.Now() - MineRound, Player.Now() - MineRound };

		/// <summary>
		/// The gold of the n-th dig of the day: JewelCostConfig's row, past the table the last.
		/// </summary>
		private static double DigCost(int n)
		{
			m.JewelCostConfig last = null;
			foreach (m.JewelCostConfig row in Configs.Rows<m.JewelCostConfig>("JewelCostConfig"))
			{
				if (row.miningTimes == n)
				{
					return row.moneyCost;
				}
				if (row.miningTimes <= n && (last == null || row.miningTimes > last.miningTimes))
				{
					last = row;
				}
			}
			return last == null ? 0 : last.moneyCost;
		}

		/// <summary>
		/// The item a mine kind yields (MineConfig's ProductionType "type:id").
		/// </summary>
		private static int MineItem(int mineType)
		{
			m.MineConfig row = Configs.Rows<m.MineConfig>("MineConfig").Find(c => c.MineID == mineType);
			string[] parts = row == null ? new string[0] : row.ProductionType.Split(':');
			int id;
			return parts.Length >= 2 && int.TryParse(parts[1], out id) ? id : 1;
		}

		private static m.HomemineConfig MineLevel(int level)
		{
			return Configs.Rows<m.HomemineConfig>("HomemineConfig").Find(c => c.MineLevel == level);
		}

		/// <summary>
		/// What a mine of a level yields in ten minutes.
		/// </summary>
		private static int MineYield(int level)
		{
			m.HomemineConfig row = MineLevel(level);
			return row == null ? 0 : row.ProductionAmount;
		}

		/// <summary>
		/// The gold rising to a level costs (BuildNeeded "8:1:gold"); -1 past the last level.
		/// </summary>
		private static double MineBuildCost(int level)
		{
			m.HomemineConfig row = MineLevel(level);
			if (row == null)
			{
				return -1;
			}
			double gold = 0;
			foreach (KeyValuePair<int, double> item in Rewards(row.BuildNeeded))
			{
				gold += item.Key == 1 ? item.Value : 0;
			}
			return gold;
		}

		/// <summary>
		/// Counts the back yard's whole rounds since last counted into the mines' stores, at their
		/// levels (before a level changes).
		/// </summary>
		private static void CountBackYard()
		{
			long now = Player.Now();
			for (int i = 0; i < sBackYardMines.Length; i++)
			{
				long rounds = (now - sBackYardCounted[i]) / MineRound;
				sBackYardStore[i] += rounds * MineYield(sBackYardLevels[i]);
				sBackYardCounted[i] += rounds * MineRound;
			}
		}

		/// <summary>
		/// The item the cave finds on reaching a level: MysteryCaveConfig's row of the highest level
		/// not above it, its items in turn.
		/// </summary>
		private static Player.Pot CaveFind(int level)
		{
			m.MysteryCaveConfig found = null;
			foreach (m.MysteryCaveConfig row in Configs.Rows<m.MysteryCaveConfig>("MysteryCaveConfig"))
			{
				if (row.Level <= level && (found == null || row.Level > found.Level))
				{
					found = row;
				}
			}
			List<KeyValuePair<int, double>> items = Rewards(found == null ? null : found.GoodsReward);
			if (items.Count == 0)
			{
				return null;
			}
			KeyValuePair<int, double> item = items[(level - found.Level) % items.Count];
			return new Player.Pot { ItemId = item.Key, Num = item.Value };
		}
	}
}
