/// <summary>
/// Six notice index content kinds valued 1 to 6, starting with Hero.
/// </summary>
public enum NOTICE_INDEX_CONTENT_TYPE
{
    Hero = 1,
    Text = 2,
    ScoreReward = 3,
    RankReward = 4,
    RankReward2 = 5,
    PrepareReward = 6,
}
