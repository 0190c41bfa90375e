/*
 * Returns an int result with a type code plus battle and buy counts.
 */
using System.Collections.Generic;

public class C_BuyTimesResponse
{
	public int result;
	public int type;
	public int battleTimes;
	public int buyTimes;
}
