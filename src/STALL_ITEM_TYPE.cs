/// <summary>
/// Two stall item kinds: Card is 1 and Diamond is 2.
/// </summary>
public enum STALL_ITEM_TYPE
{
    Card = 1,
    Diamond = 2,
}
