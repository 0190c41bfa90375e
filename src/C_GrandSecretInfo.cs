/*
 * Describes grand secret progress: current and highest level, challenge time as a long, the
 * opponent, the formation and the reward items.
 */
using System.Collections.Generic;

public class C_GrandSecretInfo
{
	public int level;
	public int highestLevel;
	public long challengeTime;
	public C_OpponentInfo opponent;
	public List<C_RetinueFormation> retinueFormationList = new List<C_RetinueFormation>();
	public List<C_Item> rewardItemList = new List<C_Item>();
}
