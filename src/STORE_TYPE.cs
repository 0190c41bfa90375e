/// <summary>
/// Two store kinds: CardBag is 1 and Item is implicitly 2.
/// </summary>
public enum STORE_TYPE
{
    CardBag = 1,
    Item,
}
