/*
 * Carries only a single int count named num.
 */
using System.Collections.Generic;

public class C_ActivitySepcialItemChange
{
	public int num;
}
