/*
 * Lists activity entries in a single list, empty when constructed.
 */
using System.Collections.Generic;

public class C_EnterActivityResponse
{
	public List<C_EnterActivityDetail> activityDetailList = new List<C_EnterActivityDetail>();
}
