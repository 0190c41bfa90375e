using System.Collections.Generic;

/// <summary>
/// One back-yard mine: its type and level.
/// </summary>
public class C_BackYardMineDetailInfo
{
	public int backyardMineType;
	public int level;
}
