using System.Collections.Generic;

/// <summary>
/// The state of both sides when an arena-style battle ends.
/// </summary>
public class C_ArenaBattleFinalStatus
{
	public double myHP;
	public double enemyHP;
	public List<C_RetinueFormation> myFormationList = new List<C_RetinueFormation>();
	public List<C_RetinueFormation> enemyFormationList = new List<C_RetinueFormation>();
}
