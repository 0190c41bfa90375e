/// <summary>
/// Four notice index kinds numbered 1 to 4, BigPrize first.
/// </summary>
public enum NOTICE_INDEX_TYPE
{
    BigPrize = 1,
    Rule = 2,
    Elite = 3,
    Reward = 4,
}
