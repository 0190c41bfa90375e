using UnityEngine;

/// <summary>
/// Ranking list of the time-limited hero event, with the player's own place above it.
/// </summary>
public class TimeLimitAHActivityRankingPropRoot : UICustomPropRoot
{
	public UIScrollView theScrollView;

	public UILabel myRankLabel;

	public UILabel myScoreLabel;

	public void ApplyInfo(C_ActivityRankInfo inputRankInfo)
	{
		theScrollView.ResetPosition();
		CreateProp(inputRankInfo.rankList.Count);
		for (int i = 0; i < inputRankInfo.rankList.Count; i++)
		{
			customPropList[i].GetComponent<RankingPlayerInfo>().ApplyInfo(inputRankInfo.rankList[i]);
		}
		// A place of zero or below means the player is not on the list.
		if (inputRankInfo.myRank <= 0)
		{
			myRankLabel.text = LSCManager.GetLS(LSInfo.未上榜);
		}
		else
		{
			myRankLabel.text = inputRankInfo.myRank.ToString();
		}
		myScoreLabel.text = inputRankInfo.myScore.ToString();
	}
}
