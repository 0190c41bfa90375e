/// <summary>
/// Two store item icon kinds: Hero is 1 and Pic is 2.
/// </summary>
public enum STORE_ITEM_ICON_TYPE
{
    Hero = 1,
    Pic = 2,
}
