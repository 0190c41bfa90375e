/*
 * Returns an int result together with a battle times count.
 */
using System.Collections.Generic;

public class C_EventGoblinStartResponse
{
	public int result;
	public int battleTimes;
}
