/*
 * Returns an int result, the player's rank and a list of opponents.
 */
using System.Collections.Generic;

public class C_EndArenaResponse
{
	public int result;
	public int playerRank;
	public List<C_OpponentInfo> opponentInfoList = new List<C_OpponentInfo>();
}
