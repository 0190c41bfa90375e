/*
 * Returns an int result together with block index, structure ID and belief this round.
 */
using System.Collections.Generic;

public class C_BeliefUpgradeStructureResponse
{
	public int result;
	public int index;
	public int structureID;
	public int beliefThisRound;
}
