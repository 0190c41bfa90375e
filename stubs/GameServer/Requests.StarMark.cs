// Stand-in for the game's server: the retinues' star mark and resonance levels it gives at login.
using System.Linq;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// RetinueStarMarkConfig's rows: the level reached by the retinues' stars in all.
		private static readonly int[] sStarMarkStars = { 10, 20 };
		// RetinueResonanceConfig's rows: the level reached when that many retinues have that rank.
		private static readonly int[][] sResonanceRetinuesAndRank = { new[] { 4, 2 }, new[] { 4, 3 } };

		private static void AddStarMarkAndResonance(Player p, EnterGameCharProto c)
		{
			int stars = p.Retinues.Sum(r => r.Star);
			c.retinueStarMarkLevel = sStarMarkStars.Count(need => stars >= need);
			c.retinueResonanceLevel = sResonanceRetinuesAndRank.Count(need => p.Retinues.Count(r => r.Rank >= need[1]) >= need[0]);
		}
	}
}
