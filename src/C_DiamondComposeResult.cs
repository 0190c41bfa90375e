/*
 * Carries a double diamond amount alongside the int result code of a compose request.
 */
using UnityEngine;


/*
 * 如果result为0，则合成成功
 * 如果result不为0，则错误
 */
public class C_DiamondComposeResult
{
    public C_DiamondComposeResult()
    {
    }

    public double                                  diamond;

    public int                                 result;
}
