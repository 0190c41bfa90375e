/*
 * Lists altar items in a single list, empty when constructed.
 */
using System.Collections.Generic;

public class C_TLActivityAltarInfo
{
    public List<C_TLActivityAltarItem> itemList = new List<C_TLActivityAltarItem>();
}
