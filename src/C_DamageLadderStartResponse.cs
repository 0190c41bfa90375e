/*
 * Returns an int result together with a battle times count.
 */
using System.Collections.Generic;

public class C_DamageLadderStartResponse
{
	public int result;
	public int battleTimes;
}
