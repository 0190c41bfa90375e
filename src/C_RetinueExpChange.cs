/*
 * Lists retinue experience entries in a single list, empty when constructed.
 */
using System.Collections.Generic;

public class C_RetinueExpChange
{
    public List<C_RetinueExpInfo> retinueExpInfoList = new List<C_RetinueExpInfo>();
}
