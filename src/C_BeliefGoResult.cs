/*
 * Reports one belief move: the new index, belief totals and changes, any event or boss met with
 * its difficulty, two bonus percentages, step and dice values, a build-wait flag, and a list of
 * IntIntProto buff entries.
 */
using System.Collections.Generic;
using lanmetia;

public class C_BeliefGoResult
{
	public int result;
	public int currentIndex;
	public int beliefPoint;
	public int beliefThisRound;
	public int beliefDecrease;
	public int eventId;
	public int bossId;
	public int difficulty;
	public int battleAddPct;
	public int beliefAddPct;
	public int step;
	public bool isWaitingForBuild;
	public int diceNum;
	public List<IntIntProto> buffIDList = new List<IntIntProto>();
}
