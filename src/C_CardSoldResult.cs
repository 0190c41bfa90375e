/*
 * Holds what a card sale yields: a gold amount and a list of reward boxes, which the constructor
 * sets to 0 and an empty list so neither starts null.
 */
using UnityEngine;

using System.Collections.Generic;


//关卡进行结束时发送指出



//返回一次关卡事件通用返回值
public class C_CardSoldResult
{
    public C_CardSoldResult()
    {
        Gold                                          = 0;
        Boxes                                         = new List<C_Reward>();
    }

    public double                                  Gold;

    public List<C_Reward>                      Boxes;
}
