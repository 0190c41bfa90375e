/// <summary>
/// Four store item status kinds valued 0 to 3, with None as 0.
/// </summary>
public enum STORE_ITEM_STATUS_TYPE
{
    None = 0,
    New = 1,
    Hot = 2,
    Sale = 3,
}
