/*
 * Returns an int result together with a C_UnionSingleBossInfo.
 */
using System.Collections.Generic;

public class C_GuildBossBegin
{
	public int result;
	public C_UnionSingleBossInfo bossInfo;
}
