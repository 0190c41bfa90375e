/*
 * Describes one activity entry: main ID, type, and title, icon and description strings.
 */
using System.Collections.Generic;

public class C_EnterActivityDetail
{
	public int mainID;
	public int activityType;
	public string activityTitle;
	public string activityIcon;
	public string activityDescription;
}
