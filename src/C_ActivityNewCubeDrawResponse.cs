/*
 * Carries a cube draw's int result, its C_Reward and the remaining draw count.
 */
using System.Collections.Generic;

public class C_ActivityNewCubeDrawResponse
{
	public int result;
	public C_Reward reward;
	public int remainTimes;
}
