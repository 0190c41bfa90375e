/*
 * Fills a prop's item display from an item, and passes that item to an exchange-count component
 * too when one is attached.
 */
using UnityEngine;

public class GeneralItemProp : UICustomProp
{
    public GeneralItem theGeneralItem;
    public void ApplyInfo(C_Item inputItem)
    {
        theGeneralItem.ApplyInfo(inputItem);

        TimeLimitExchangeActivityExchangeItemCount temp = this.GetComponent<TimeLimitExchangeActivityExchangeItemCount>();
        if(temp != null)
        {
            temp.ApplyInfo(inputItem);
        }
    }
}
