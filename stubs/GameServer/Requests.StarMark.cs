// Stand-in for the game's server: the retinues' star mark and resonance levels it gives at login,
// as RetinueStarMarkConfig and RetinueResonanceConfig set them. The client reads them nowhere
// else (EnterGameCharProto fields 72 and 73 only), so a star-up or rank-up shows in them at the
// next login.
using System.Linq;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		// The retinues counted are those the client's star mark and resonance pop-ups list: the
		// formation's, ten at most (the stand-in sets no retinue on another). The highest star mark
		// level their stars in all reach, and the highest resonance level whose number of them have
		// its rank.
		private static void AddStarMarkAndResonance(Player p, EnterGameCharProto c)
		{
			Player.Retinue[] counted = p.Formation.Select(id => p.GetRetinue(id)).Where(r => r != null).ToArray();
			int stars = counted.Sum(r => r.Star);
			c.retinueStarMarkLevel = Configs.Rows<m.RetinueStarMarkConfig>("RetinueStarMarkConfig")
				.Where(row => stars >= row.TotalStarNeeded).Select(row => row.StarMarkLevel).DefaultIfEmpty(0).Max();
			c.retinueResonanceLevel = Configs.Rows<m.RetinueResonanceConfig>("RetinueResonanceConfig")
				.Where(row => counted.Count(r => r.Rank >= row.RankNeeded) >= row.RetinueNumNeeded).Select(row => row.ResonanceLevel).DefaultIfEmpty(0).Max();
		}
	}
}
