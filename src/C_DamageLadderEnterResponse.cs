/*
 * Returns an int result together with the highest damage as a double.
 */
using System.Collections.Generic;

public class C_DamageLadderEnterResponse
{
	public int result;
	public double highestDamage;
}
