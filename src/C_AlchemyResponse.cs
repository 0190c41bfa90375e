/*
 * Returns an int result, the target C_Weapon and a newly gained C_AlchemyFormula.
 */
using System.Collections.Generic;

public class C_AlchemyResponse
{
	public int result;
	public C_Weapon targetWeaponInfo;
	public C_AlchemyFormula newFormula;
}
