// Stand-in for the game's server: a stage's normal enemies' prefixes and drops. Its own rule, where
// nothing in the client names one: a stage of player.json may list, by the enemy's place in the
// client's list of the stage's enemies (enemiesPerStage places, the list repeating over them), the
// ProfixConfig id each enemy carries ("prefixes", 0 for none) and the item each drops when beaten
// ("drops", 0 for none, one of it).
using System.Collections.Generic;
using lanmetia;

namespace GameServer
{
	public static partial class Requests
	{
		private static int AtPlace(Player p, List<int> list, int process)
		{
			return list.Count > 0 ? list[process % p.EnemiesPerStage % list.Count] : 0;
		}

		/// <summary>
		/// The enemy's prefix and the drop it shows (its chest) before it is beaten.
		/// </summary>
		private static void AddPrefixAndDrop(Player p, Player.Stage stage, int process, NormalStageDetailProto detail)
		{
			detail.enemyPrefixId = AtPlace(p, stage.Prefixes, process);
			int drop = AtPlace(p, stage.Drops, process);
			if (drop > 0)
			{
				detail.items.Add(Item(drop, 1));
			}
		}

		/// <summary>
		/// The beaten enemy's drop, into the bag: the client names the place after the beaten one.
		/// </summary>
		private static void GiveDrop(Session s, Player.Stage stage, int nextPlace)
		{
			int drop = AtPlace(s.Player, stage.Drops, nextPlace + s.Player.EnemiesPerStage - 1);
			if (drop > 0)
			{
				s.Give(drop, 1);
			}
		}
	}
}
