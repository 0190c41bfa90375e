/*
 * Returns an int result, the number split apart, the ore count and a list of changed stones.
 */
using System.Collections.Generic;

public class C_MysteryStoneOneBtnApartResultResponse
{
    public int result;
    public int apartNum;
    public int mysteryStoneOreNum;
    public List<C_MysteryStoneInfo> changeInfoList = new List<C_MysteryStoneInfo>();
}
