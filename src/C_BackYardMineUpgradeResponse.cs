/*
 * Returns an int result together with one updated backyard mine detail.
 */
using System.Collections.Generic;

public class C_BackYardMineUpgradeResponse
{
	public int result;
	public C_BackYardMineDetailInfo backYardMineDetailInfo;
}
