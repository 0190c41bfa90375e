/*
 * Describes a contract player by ID, name, level and battle power as a double.
 */
using System.Collections.Generic;

public class C_ContractPlayerInfo
{
	public int id;
	public string name;
	public int level;
	public double battlePower;
}
