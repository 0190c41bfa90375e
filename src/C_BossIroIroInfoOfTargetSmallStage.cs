using System.Collections.Generic;

/// <summary>
/// Boss progress of one small stage: best star count, fights and bought fights today.
/// </summary>
public class C_BossIroIroInfoOfTargetSmallStage
{
	public int stageID;
	public int star;
	public int times;
	public int buyTimes;

	public C_BossIroIroInfoOfTargetSmallStage()
	{
	}

	public C_BossIroIroInfoOfTargetSmallStage(int inputStageID)
	{
		stageID = inputStageID;
	}
}
