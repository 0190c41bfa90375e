/*
 * The announcement activity reply, whose content goes to the announce page.
 */
using System.Collections.Generic;

public class C_ActivityAnnounceInfo
{
	public string content;
}
