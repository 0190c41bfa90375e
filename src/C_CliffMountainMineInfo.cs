/*
 * Describes one cliff mountain mine: ID, type, level, own and quit times as longs, output and
 * remaining amounts, and its opponent.
 */
using System.Collections.Generic;

public class C_CliffMountainMineInfo
{
	public int id;
	public int mineType;
	public int level;
	public long ownTime;
	public long quitTime;
	public int outputNum;
	public int remainNum;
	public C_OpponentInfo opponentInfo;
}
