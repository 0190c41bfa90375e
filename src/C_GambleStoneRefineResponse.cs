/*
 * Returns an int result together with the refined stone as C_MysteryStoneInfo.
 */
using System.Collections.Generic;

public class C_GambleStoneRefineResponse
{
	public int result;
	public C_MysteryStoneInfo newStone;
}
