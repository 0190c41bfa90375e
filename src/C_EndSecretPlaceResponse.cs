/*
 * Reply data for ending a secret place run: floors, energy and an item list that starts empty.
 */
using System.Collections.Generic;

public class C_EndSecretPlaceResponse
{
    public int result;
    public int nextFloor;
    public double energy;
    public int highestFloor;
    public List<C_Item> itemList = new List<C_Item>();
}
