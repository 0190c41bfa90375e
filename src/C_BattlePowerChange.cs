/*
 * Pairs a BattlePowerType with the new battle power, held as a double.
 */
using System.Collections.Generic;

public class C_BattlePowerChange
{
	public BattlePowerType type;
	public double battlePower;
}
