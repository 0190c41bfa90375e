/*
 * Reports a grand secret battle: result, win flag, battle info, opponent, updated grand secret
 * state and reward items.
 */
using System.Collections.Generic;

public class C_BattleGreatSPResponse
{
	public int result;
	public bool isWin;
	public C_ArenaBattleInfo battleInfo;
	public C_OpponentInfo opponentInfo;
	public C_GrandSecretInfo grandSecretInfo;
	public List<C_Item> rewardItems = new List<C_Item>();
}
