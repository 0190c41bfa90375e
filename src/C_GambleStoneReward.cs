using System.Collections.Generic;

/// <summary>
/// One gain of a gamble: ore (mysteryStoneOreItem) or a stone (mysteryStoneInfo); the other is null.
/// </summary>
public class C_GambleStoneReward
{
	public C_Item mysteryStoneOreItem;
	public C_MysteryStoneInfo mysteryStoneInfo;
}
