/*
 * Reports an int result together with the weapon ID and its current break rank.
 */
using System.Collections.Generic;

public class C_AlchemyBreakResponse
{
	public int result;
	public int weaponID;
	public int curBreakRank;
}
