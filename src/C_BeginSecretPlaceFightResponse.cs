/*
 * Reply data for starting a secret place fight; itemList stays null until assigned.
 */
using System.Collections.Generic;

public class C_BeginSecretPlaceFightResponse
{
    public int result;
    public int currentFloor;
    public double energy;
    public List<C_Item> itemList;
}
