/// <summary>
/// Two kinds of market goods: Card is 1 and Diamond is 2.
/// </summary>
public enum MARKET_GOOD_TYPE
{
    Card = 1,
    Diamond = 2,
}
