/*
 * Holds one scoring entry, either the player or a retinue, for the result count-up.
 */
using UnityEngine;

public class BattleSimulationCountPointStruct {
	public bool isPlayer = false;
	public string playerName;
	public string playerPortraitName;
	public string retinueSpriteName;
	public string retinueRarityMarkName;
	public string retinueName;
}
