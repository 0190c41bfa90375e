using System.Collections.Generic;
using lanmetia;

/// <summary>
/// The preaching (dice board) state. beliefDecreasePt is set by the client from move results.
/// </summary>
public class C_BeliefInfo
{
	public List<C_BeliefBlockInfo> blockList = new List<C_BeliefBlockInfo>();
	public int currentBlockIndex;
	public int diceNum;
	public int beliefPoint;
	public int beliefThisRound;
	public int beliefDecreasePt;
	public List<IntIntProto> eventIds = new List<IntIntProto>();
	public int beliefAddPct;
	public int battleAddPct;
	public int buyDiceTimes;
	public int buyControlledDiceTimes;
	public int waitingForBuildIndex;
}
