/*
 * Lists known formulas alongside the next free time, stored as a long.
 */
using System.Collections.Generic;

public class C_AlchemyInfo
{
	public List<C_AlchemyFormula> formulaList = new List<C_AlchemyFormula>();
	public long nextFreeTime;
}
