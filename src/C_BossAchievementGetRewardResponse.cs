/*
 * Returns an int result together with rank ID, big stage ID and level.
 */
using System.Collections.Generic;

public class C_BossAchievementGetRewardResponse
{
	public int result;
	public int rankID;
	public int bigStageID;
	public int level;
}
