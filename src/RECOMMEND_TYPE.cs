/// <summary>
/// Four recommend kinds numbered 1 to 4, from Level_Close to Last_Comrade.
/// </summary>
public enum RECOMMEND_TYPE
{
    Level_Close = 1,
    Recharge_Close = 2,
    Active = 3,
    Last_Comrade = 4,
}
