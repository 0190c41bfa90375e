// Stand-in for the game's server: the retinues' star mark and resonance levels it gives at login,
// as RetinueStarMarkConfig and RetinueResonanceConfig set them.
using System.Linq;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The highest star mark level the retinues' stars in all reach, and the highest resonance
		// level whose number of retinues have its rank.
		private static void AddStarMarkAndResonance(Player p, EnterGameCharProto c)
		{
			int stars = p.Retinues.Sum(r => r.Star);
			c.retinueStarMarkLevel = Configs.Rows<m.RetinueStarMarkConfig>("RetinueStarMarkConfig")
				.Where(row => stars >= row.TotalStarNeeded).Select(row => row.StarMarkLevel).DefaultIfEmpty(0).Max();
			c.retinueResonanceLevel = Configs.Rows<m.RetinueResonanceConfig>("RetinueResonanceConfig")
				.Where(row => p.Retinues.Count(r => r.Rank >= row.RankNeeded) >= row.RetinueNumNeeded).Select(row => row.ResonanceLevel).DefaultIfEmpty(0).Max();
		}
	}
}
