/*
 * Pairs a master ID with a flag for whether it is unlocked.
 */
using System.Collections.Generic;

public class C_GambleStoneMasterInfo
{
	public int ID;
	public bool isUnlock;
}
