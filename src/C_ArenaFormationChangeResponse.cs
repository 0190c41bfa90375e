/*
 * Returns an int result together with the updated arena formation list.
 */
using System.Collections.Generic;

public class C_ArenaFormationChangeResponse
{
	public int result;
	public List<C_RetinueFormation> retinueFormationList = new List<C_RetinueFormation>();
}
