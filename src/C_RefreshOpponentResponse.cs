/*
 * Returns an int result together with the refreshed opponent list.
 */
using System.Collections.Generic;

public class C_RefreshOpponentResponse
{
    public int result;
    public List<C_OpponentInfo> opponentInfoList = new List<C_OpponentInfo>();
}
