/*
 * Carries only an int result for ending a damage ladder run.
 */
using System.Collections.Generic;

public class C_DamageLadderEndResponse
{
	public int result;
}
