/*
 * Carries only an int named RequestResult, with no other data.
 */
using System.Collections.Generic;

public class C_BossAttackResult
{
	public int RequestResult;
}
