/*
 * Describes one belief board block: index, type, structure and boss IDs, boss difficulty, and a
 * big-block flag with its brother index.
 */
using System.Collections.Generic;

public class C_BeliefBlockInfo
{
	public int index;
	public int type;
	public int structureId;
	public int bossId;
	public int bossDifficulty;
	public bool isBigBlock;
	public int brotherIndex;
	public int specialStructureId;
}
