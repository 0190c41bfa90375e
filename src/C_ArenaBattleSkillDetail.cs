/*
 * Describes one skill use: type, own and enemy skill IDs, a double value, a disabled flag, and the
 * damage dealt per enemy position.
 */
using System.Collections.Generic;

public class C_ArenaBattleSkillDetail
{
	public int type;
	public int skillID;
	public int enemyskillID;
	public double value;
	public bool isDisabled;
	public List<C_ArenaBattleDamage> damageList = new List<C_ArenaBattleDamage>();
}
