/*
 * Shows one flash sale event: its title, its time range and one prop per offer. Each prop is given
 * this page so it can send its purchase with MainID. A server reply goes to every prop, and on a
 * success only the prop waiting on a purchase acts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Time-limited flash sale: discounted goods, each limited per player and across the server.
/// </summary>
public class TimeLimitSecKillActivity : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel descriptionLabel;
    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;

    /// <summary>
    /// The event ID that each purchase request carries.
    /// </summary>
    int mainIDCache;

    public int MainID
    {
        get
        {
            return mainIDCache;
        }
    }

    public void ApplyInfo(List<C_TLSecKillItem> inputItemList, int inputMainID, string inputTitle, string inputDescription, string startTime, string endTime)
    {
        mainIDCache = inputMainID;
        titleLabel.text = inputTitle;
        if (startTime != string.Empty && endTime != string.Empty)
        {
            descriptionLabel.text = inputDescription + "\n" + string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_), startTime, endTime);
        }
        else
        {
            descriptionLabel.text = inputDescription + "\n" + LSCManager.GetLS(LSInfo.活动时间_永久);
        }
        // The scroll view is reset before the props are rebuilt for the new list.
        theScrollView.ResetPosition();
        thePropRoot.CreateProp(inputItemList.Count);
        for (int i = 0; i < inputItemList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<TimeLimitSecKillItemProp>().ApplyInfo(inputItemList[i], this);
        }
        // Opening the sale counts as having seen it, which clears its badge.
        if (!GameData.Instance.activitySecKillAlreadyAlertIDList.Contains(inputMainID))
        {
            // Stored only once, however many times the page is opened.
            GameData.Instance.activitySecKillAlreadyAlertIDList.Add(inputMainID);
        }
    }

    public void OnServerConfirm()
    {
        for (int i = 0; i < thePropRoot.customPropList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<TimeLimitSecKillItemProp>().OnServerConfirmed();
        }
    }

    public void OnServerFailedConfirm()
    {
        // Clears the waiting flag on every prop, so no prop applies a later success to this failed
        // purchase.
        for (int i = 0; i < thePropRoot.customPropList.Count; i++)
        {
            thePropRoot.customPropList[i].GetComponent<TimeLimitSecKillItemProp>().OnServerFailedConfirmed();
        }
    }
}
