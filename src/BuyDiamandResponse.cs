/// <summary>
/// Plain data holders for a month card purchase reply, a diamond purchase reply and a VIP level and
/// experience change, with no logic.
/// </summary>
public class C_BuyMonthCardResponse
{
    public int result;
    public int id;
    public long DueDate;
    public int MoneyMinus;
    public bool isFirst;
    public int diamandGet;
}

public class C_BuyDiamandResponse
{
    public int result;
    public int amount;
    public int MoneyMinus;
    public bool isFirst;
    public int diamandGet;
}

public class C_VIPExpChange
{
    public int vipLevel;
    public double vipExp;
    public double increaseExp;
}
