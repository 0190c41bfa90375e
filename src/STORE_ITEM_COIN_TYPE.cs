/// <summary>
/// Three store item coin kinds: Gold is 1, Sliver is 2 and Brown is 3.
/// </summary>
public enum STORE_ITEM_COIN_TYPE
{
    Gold = 1,
    Sliver,
    Brown,
}
