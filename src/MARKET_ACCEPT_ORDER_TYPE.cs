/// <summary>
/// Six results for accepting a market order, numbered 1 to 6; Success is 1.
/// </summary>
public enum MARKET_ACCEPT_ORDER_TYPE
{
    Success = 1,
    Not_Cooldown = 2,
    Order_Not_Exist = 3,
    Order_Provide_Not_Valid = 4,
    Order_Timeout = 5,
    Order_IsYoursUIdiot = 6,
}
