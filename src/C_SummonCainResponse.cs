/*
 * Returns an int result together with a list of gamble stone master info.
 */
using System.Collections.Generic;

public class C_SummonCainResponse
{
    public int result;
    public List<C_GambleStoneMasterInfo> gambleStoneMasterInfoList = new List<C_GambleStoneMasterInfo>();
}
