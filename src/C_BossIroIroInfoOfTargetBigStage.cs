using System.Collections.Generic;

/// <summary>
/// Boss progress in one big stage of one rank (difficulty): its small stages and the star
/// reward levels already claimed (sentLevels).
/// </summary>
public class C_BossIroIroInfoOfTargetBigStage
{
	public int rankID;
	public int bigStageID;
	public List<int> sentLevels = new List<int>();
	public List<C_BossIroIroInfoOfTargetSmallStage> smallStageIroIroInfoList = new List<C_BossIroIroInfoOfTargetSmallStage>();

	/// <summary>
	/// The record of the small stage, added with zero progress when there is none yet.
	/// </summary>
	public C_BossIroIroInfoOfTargetSmallStage GetInfo(int stageID)
	{
		for (int i = 0; i < smallStageIroIroInfoList.Count; i++)
		{
			if (smallStageIroIroInfoList[i].stageID == stageID)
			{
				return smallStageIroIroInfoList[i];
			}
		}
		C_BossIroIroInfoOfTargetSmallStage info = new C_BossIroIroInfoOfTargetSmallStage(stageID);
		smallStageIroIroInfoList.Add(info);
		return info;
	}

	public int GetStarNum()
	{
		int starNum = 0;
		for (int i = 0; i < smallStageIroIroInfoList.Count; i++)
		{
			starNum += smallStageIroIroInfoList[i].star;
		}
		return starNum;
	}
}
