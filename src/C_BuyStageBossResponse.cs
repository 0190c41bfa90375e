/*
 * Returns an int result with rank and stage IDs plus battle and buy counts.
 */
using System.Collections.Generic;

public class C_BuyStageBossResponse
{
	public int result;
	public int rankID;
	public int stageID;
	public int battleTimes;
	public int buyTimes;
}
