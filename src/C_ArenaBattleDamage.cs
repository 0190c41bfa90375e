/*
 * Pairs an enemy position with the damage dealt there, held as a double.
 */
using System.Collections.Generic;

public class C_ArenaBattleDamage
{
	public int enemyPosition;
	public double damage;
}
