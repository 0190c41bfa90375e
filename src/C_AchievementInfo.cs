/*
 * Carries the achievement list, which starts empty rather than null.
 */
using System.Collections.Generic;

public class C_AchievementInfo
{
	public List<C_AchievementItem> achievementList = new List<C_AchievementItem>();
}
