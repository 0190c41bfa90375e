/// <summary>
/// Six store item background kinds: Gold is 1 and the rest count up to 6.
/// </summary>
public enum STORE_ITEM_BG_TYPE
{
    Gold = 1,
    Sliver,
    Brown,
    Event,
    Rmb,
    Item,
}
