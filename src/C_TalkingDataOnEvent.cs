/*
 * Pairs an action ID with a string-keyed dictionary of object values, empty when constructed.
 */
using System.Collections.Generic;

public class C_TalkingDataOnEvent
{
    public string actionID;
    public Dictionary<string, object> dic = new Dictionary<string, object>();
}
