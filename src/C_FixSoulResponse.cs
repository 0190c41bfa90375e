/*
 * Returns an int result with soul value, soul ID, level and points.
 */
using System.Collections.Generic;

public class C_FixSoulResponse
{
	public int result;
	public int soul;
	public int soulID;
	public int soulLevel;
	public int soulPt;
}
