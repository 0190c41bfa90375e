using System.Collections.Generic;

/// <summary>
/// Alchemy bonuses of one weapon.
/// </summary>
public class C_AlchemyAttribute
{
	public int HP;
	public int damageATK;
	public int damageReduction;
	public int criticalRate;
	public int criticalDamage;
	public int parryRate;
	public int parryDamage;
	public int curBreakRank;

	/// <summary>
	/// Sets every bonus and the break rank back to 0.
	/// </summary>
	public void Clear()
	{
		HP = 0;
		damageATK = 0;
		damageReduction = 0;
		criticalRate = 0;
		criticalDamage = 0;
		parryRate = 0;
		parryDamage = 0;
		curBreakRank = 0;
	}
}
