/*
 * Returns an int result together with the updated grand secret formation.
 */
using System.Collections.Generic;

public class C_GrandSecretFormationChangeResponse
{
	public int result;
	public List<C_RetinueFormation> retinueFormationList = new List<C_RetinueFormation>();
}
