using System.Collections.Generic;

/// <summary>
/// A simulated arena-style battle: both line-ups, the rounds in order and the final state.
/// </summary>
public class C_ArenaBattleInfo
{
	public List<C_ArenaRetinueInfo> myArenaRetinueInfoList = new List<C_ArenaRetinueInfo>();
	public List<C_ArenaRetinueInfo> enemyArenaRetinueInfoList = new List<C_ArenaRetinueInfo>();
	public List<C_ArenaBattleInfoDetail> arenaBattleInfoDetailList = new List<C_ArenaBattleInfoDetail>();
	public C_ArenaBattleFinalStatus finalStatus;
}
