/*
 * Sign-in data. C_ContSign holds the month, the sign count, the last signed day and one
 * C_ContSignDetail per listed day, each with a VIP level, rewards and a claim state.
 * C_ContSignResponse carries a result code, the updated day and count, a claim flag and reward
 * items. The detail's rewardList has no initializer and starts null, while the other two lists
 * start empty.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_ContSign
{
    public C_ContSign()
    {
    }
    
    public int                                 signMonth;

    public int                                 signNum;

    public int                                 lastSignDay;

    public List<C_ContSignDetail>              contSignDetailList = new List<C_ContSignDetail>();
}

public class C_ContSignDetail
{
    public C_ContSignDetail()
    {
    }

    public int                                 day;

    public int                                 vipLevel;

    public List<C_RewardItem>                  rewardList;

    public int                                 isGottenState;
}

public class C_ContSignResponse
{
    public C_ContSignResponse()
    {
    }
    
    public int                                 result;

    public int                                 lastSignDay;

    public int                                 signNum;
    
    //1表示可以领取，0表示领取了
    public int                                 isGotten;

    public List<C_RewardItem>                  rewardItemList = new List<C_RewardItem>();
}
