/*
 * Identifies an alchemy formula by nothing more than a single int ID.
 */
using System.Collections.Generic;

public class C_AlchemyFormula
{
	public int ID;
}
