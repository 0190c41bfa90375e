/*
 * Holds two card lists, Cards and CardsInMarket, which the constructor creates empty, plus the
 * next instance ID, the best card's ID and a card count limit.
 */
using UnityEngine;

using System.Collections.Generic;

public class C_Cards
{
    public C_Cards()
    {
        Cards                                         = new List<C_Card>();
        CardsInMarket                                 = new List<C_Card>();
    }

    public List<C_Card>                           Cards;

    public List<C_Card>                           CardsInMarket;

    public int                                    NextCardInstanceID;

    public int                                    BestCardId;

    public int                                    CardNumLimit;
}
