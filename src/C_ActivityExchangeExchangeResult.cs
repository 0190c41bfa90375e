/*
 * Pairs an int result with a single C_Reward for an activity exchange.
 */
using System.Collections.Generic;

public class C_ActivityExchangeExchangeResult
{
	public int result;
	public C_Reward reward;
}
