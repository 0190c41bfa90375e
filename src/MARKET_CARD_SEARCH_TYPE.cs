/// <summary>
/// Two market card search kinds: Provide is 1 and Require is 2.
/// </summary>
public enum MARKET_CARD_SEARCH_TYPE
{
    Provide = 1,
    Require = 2,
}
