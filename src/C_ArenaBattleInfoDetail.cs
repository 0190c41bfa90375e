/*
 * Mirrors each battle phase for both sides with a my/enemy pair of fields: formations and skills
 * are object lists, while dead-retinue lists hold plain ints. Damage to each side's master is one
 * double, whereas the second phase keeps a single shared damage list. HP values are doubles, and
 * every list starts empty when constructed, so a round with no kills or skills still holds empty
 * lists.
 */
using System.Collections.Generic;

/// <summary>
/// One round of a simulated battle: HP and formations, then the skills and damage of each phase
/// with the retinues each phase killed.
/// </summary>
public class C_ArenaBattleInfoDetail
{
	public int round;
	public double myHP;
	public double enemyHP;
	public List<C_RetinueFormation> myRetinueFormationList = new List<C_RetinueFormation>();
	public List<C_RetinueFormation> enemyRetinueFormationList = new List<C_RetinueFormation>();
	public List<C_ArenaBattleSkillDetail> myActiveSkill = new List<C_ArenaBattleSkillDetail>();
	public List<C_ArenaBattleSkillDetail> enemyActiveSkill = new List<C_ArenaBattleSkillDetail>();
	/// <summary>
	/// These and the later dead-retinue lists hold ints rather than formation objects.
	/// </summary>
	public List<int> myFirstDeadRetinueList = new List<int>();
	public List<int> enemyFirstDeadRetinueList = new List<int>();
	public List<C_ArenaBattleSkillDetail> myBuffSkillList = new List<C_ArenaBattleSkillDetail>();
	public List<C_ArenaBattleSkillDetail> enemyBuffSkillList = new List<C_ArenaBattleSkillDetail>();
	/// <summary>
	/// Unlike the other phase fields this list has no my/enemy split; each C_ArenaBattleDamage
	/// carries its own enemyPosition instead.
	/// </summary>
	public List<C_ArenaBattleDamage> secondDamageList = new List<C_ArenaBattleDamage>();
	public List<int> mySecondDamageDeadRetinueList = new List<int>();
	public List<int> enemySecondDmageDeadRetinueList = new List<int>();
	/// <summary>
	/// One double per side rather than a list of per-position damage entries.
	/// </summary>
	public double myMasterDamage;
	public double enemyMasterDamage;
	public List<C_ArenaBattleSkillDetail> myDeadSkillList = new List<C_ArenaBattleSkillDetail>();
	public List<C_ArenaBattleSkillDetail> enemyDeadSkillList = new List<C_ArenaBattleSkillDetail>();
	public List<int> myThirdDamageDeadRetinueList = new List<int>();
	public List<int> enemyThirdDmageDeadRetinueList = new List<int>();
}
