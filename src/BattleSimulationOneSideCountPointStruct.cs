/*
 * Groups one side's total score, its name and portrait, and its list of scoring entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleSimulationOneSideCountPointStruct {
	public int totalPoint;
	public string playerPortraitName;
	public string playerName;
	public List<BattleSimulationCountPointStruct> singleCountPointInfoList;
}
