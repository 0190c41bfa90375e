/*
 * Batch of world broadcasts; the Broadcasts list starts empty.
 */
using System.Collections.Generic;

public class C_WorldBroadcast
{
    public List<C_Broadcast> Broadcasts = new List<C_Broadcast>();
}
