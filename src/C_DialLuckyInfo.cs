/*
 * Names the lucky player with their recharge and the total number needed.
 */
using System.Collections.Generic;

public class C_DialLuckyInfo
{
	public string luckyPlayerName;
	public int luckyRecharge;
	public int needTotalNum;
}
