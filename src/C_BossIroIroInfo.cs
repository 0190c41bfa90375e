using System.Collections.Generic;

/// <summary>
/// Stage boss progress (normal or hard mode), one record per rank and big stage. A record
/// exists once the server has opened that big stage.
/// </summary>
public class C_BossIroIroInfo
{
	public List<C_BossIroIroInfoOfTargetBigStage> bigStageInfoList = new List<C_BossIroIroInfoOfTargetBigStage>();

	private C_BossIroIroInfoOfTargetBigStage Find(int rankID, int bigStageID)
	{
		for (int i = 0; i < bigStageInfoList.Count; i++)
		{
			if (bigStageInfoList[i].rankID == rankID && bigStageInfoList[i].bigStageID == bigStageID)
			{
				return bigStageInfoList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// The record of the big stage, added empty when there is none yet.
	/// </summary>
	public C_BossIroIroInfoOfTargetBigStage GetInfo(int rankID, int bigStageID)
	{
		C_BossIroIroInfoOfTargetBigStage info = Find(rankID, bigStageID);
		if (info == null)
		{
			info = new C_BossIroIroInfoOfTargetBigStage();
			info.rankID = rankID;
			info.bigStageID = bigStageID;
			bigStageInfoList.Add(info);
		}
		return info;
	}

	/// <summary>
	/// Sets the small stage's stars, fights and bought fights; a value of -1 leaves that
	/// counter as it is. Adds the records when missing, which opens the stage.
	/// </summary>
	public void UpdateInfo(int rankID, int stageID, int star, int times, int buyTimes)
	{
		StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfigWithSmallStageID(stageID);
		C_BossIroIroInfoOfTargetSmallStage info = GetInfo(rankID, bigStageConfig.ID).GetInfo(stageID);
		if (star >= 0)
		{
			info.star = star;
		}
		if (times >= 0)
		{
			info.times = times;
		}
		if (buyTimes >= 0)
		{
			info.buyTimes = buyTimes;
		}
	}

	/// <summary>
	/// Records that the star reward of the given level was claimed.
	/// </summary>
	public void UpdateSentLevel(int rankID, int bigStageID, int level)
	{
		C_BossIroIroInfoOfTargetBigStage info = GetInfo(rankID, bigStageID);
		if (!info.sentLevels.Contains(level))
		{
			info.sentLevels.Add(level);
		}
	}

	/// <summary>
	/// The daily reset: fights and bought fights of every stage go back to 0.
	/// </summary>
	public void Reset()
	{
		for (int i = 0; i < bigStageInfoList.Count; i++)
		{
			for (int j = 0; j < bigStageInfoList[i].smallStageIroIroInfoList.Count; j++)
			{
				bigStageInfoList[i].smallStageIroIroInfoList[j].times = 0;
				bigStageInfoList[i].smallStageIroIroInfoList[j].buyTimes = 0;
			}
		}
	}

	/// <summary>
	/// Whether the big stage (small stage id 0) or small stage named by the long id of
	/// HelperTools.CalculateNormalStageOpenInfoLongID has a record.
	/// </summary>
	public bool IsTargetLongIDOpend(int longTargetID)
	{
		for (int i = 0; i < bigStageInfoList.Count; i++)
		{
			C_BossIroIroInfoOfTargetBigStage info = bigStageInfoList[i];
			if (HelperTools.CalculateNormalStageOpenInfoLongID(info.rankID, info.bigStageID, 0) == longTargetID)
			{
				return true;
			}
			for (int j = 0; j < info.smallStageIroIroInfoList.Count; j++)
			{
				if (HelperTools.CalculateNormalStageOpenInfoLongID(info.rankID, info.bigStageID, info.smallStageIroIroInfoList[j].stageID) == longTargetID)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// The highest rank that has a record; 1 when there is none, as the first rank is always open.
	/// </summary>
	public int GetMaxOpendRank()
	{
		int maxRank = 1;
		for (int i = 0; i < bigStageInfoList.Count; i++)
		{
			if (bigStageInfoList[i].rankID > maxRank)
			{
				maxRank = bigStageInfoList[i].rankID;
			}
		}
		return maxRank;
	}

	/// <summary>
	/// Whether every small stage of every big stage of the rank has at least one star.
	/// </summary>
	public bool targetRankisCleared(int rankID)
	{
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(rankID);
		if (stageRankConfig.containingBigStageIDList.Count == 0)
		{
			return false;
		}
		for (int i = 0; i < stageRankConfig.containingBigStageIDList.Count; i++)
		{
			StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(stageRankConfig.containingBigStageIDList[i]);
			C_BossIroIroInfoOfTargetBigStage info = Find(rankID, bigStageConfig.ID);
			for (int j = 0; j < bigStageConfig.containingSmallStageList.Count; j++)
			{
				if (info == null || info.GetInfo(bigStageConfig.containingSmallStageList[j]).star <= 0)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Whether some big stage of the rank has reached a star threshold whose reward is not yet
	/// claimed (the same test as the level screen's star reward button).
	/// </summary>
	public bool targetRankContainsRewardToClaim(int rankID)
	{
		for (int i = 0; i < bigStageInfoList.Count; i++)
		{
			C_BossIroIroInfoOfTargetBigStage info = bigStageInfoList[i];
			if (info.rankID != rankID)
			{
				continue;
			}
			StageConfigManager.BigStageConfig bigStageConfig = StageConfigManager.GetBigStageConfig(info.bigStageID);
			int starNum = info.GetStarNum();
			if (starNum >= bigStageConfig.starNumThreshold1 && !info.sentLevels.Contains(1))
			{
				return true;
			}
			if (starNum >= bigStageConfig.starNumThreshold2 && bigStageConfig.starNumThreshold2 > 0 && !info.sentLevels.Contains(2))
			{
				return true;
			}
			if (starNum >= bigStageConfig.starNumThreshold3 && bigStageConfig.starNumThreshold3 > 0 && !info.sentLevels.Contains(3))
			{
				return true;
			}
		}
		return false;
	}
}
