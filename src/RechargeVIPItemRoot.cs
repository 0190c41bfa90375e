/*
 * Builds the recharge list by cloning a hidden template entry once per recharge config and passing
 * each clone its config, and refreshes three fixed month card views from the player's month info.
 * ApplyInfo destroys the earlier clones first, so calling it again rebuilds the list rather than
 * adding to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;


public class RechargeVIPItemRoot : MonoBehaviour
{
    public GameObject vipItemRoot;

    public RechargeVIPItemProp theRechargeVIPItemProp;
    public RechargeVIPItemProp theMonthCardInfo;
    public RechargeVIPItemProp theLuxuryMonthCardInfo;
    public RechargeVIPItemProp theLifeLongMonthCardInfo;

    List<GameObject> rechargeVIPItemList = new List<GameObject>();

    /// <summary>
    /// Applies the info.
    /// </summary>
    public void ApplyInfo()
    {
        Clear();
        int index = 0;
        foreach (var item in RechargeConfigManager.rechargeConfigDic)
        {
            // The template is activated just for the copy so the clone starts active, then hidden
            // again below.
            theRechargeVIPItemProp.gameObject.SetActive(true);

            GameObject vipItem = GameObject.Instantiate(theRechargeVIPItemProp.gameObject);
            vipItem.transform.parent = vipItemRoot.transform;
            // Scale and rotation are copied because assigning transform.parent keeps the world
            // transform.
            vipItem.transform.localScale = theRechargeVIPItemProp.transform.localScale;
            vipItem.transform.localRotation = theRechargeVIPItemProp.transform.localRotation;
            vipItem.name = "VIPItem" + index;
            RechargeVIPItemProp rechargeVIPItemProp = vipItem.GetComponent<RechargeVIPItemProp>();
            rechargeVIPItemProp.ApplyInfo(item.Value, index);

            rechargeVIPItemList.Add(vipItem);

            theRechargeVIPItemProp.gameObject.SetActive(false);
            index++;
        }
        // The grid lays the new clones out on its next update.
        vipItemRoot.GetComponent<UIGrid>().repositionNow = true;
    }

    public void SetMonthCardVisibility(bool inputVisibility)
    {
        theMonthCardInfo.gameObject.SetActive(inputVisibility);
        theLuxuryMonthCardInfo.gameObject.SetActive(inputVisibility);
        theLifeLongMonthCardInfo.gameObject.SetActive(inputVisibility);
    }

    public void MonthCardInfo()
    {
        Debug.Log(GameData.Instance.playerInfo.vipMonthInfoList.Count);
        // IDs 1, 2 and 3 map to the three card views; other IDs are skipped, and if an ID repeats,
        // the later entry's date is applied last.
        for (int i = 0; i < GameData.Instance.playerInfo.vipMonthInfoList.Count; i++)
        {
            if (GameData.Instance.playerInfo.vipMonthInfoList[i].id == 1)
            {
                theMonthCardInfo.MonthCardRefresh(GameData.Instance.playerInfo.vipMonthInfoList[i].vipLastDate);
            }
            else if (GameData.Instance.playerInfo.vipMonthInfoList[i].id == 2)
            {
                theLuxuryMonthCardInfo.MonthCardRefresh(GameData.Instance.playerInfo.vipMonthInfoList[i].vipLastDate);
            }
            else if (GameData.Instance.playerInfo.vipMonthInfoList[i].id == 3)
            {
                theLifeLongMonthCardInfo.MonthCardRefresh(GameData.Instance.playerInfo.vipMonthInfoList[i].vipLastDate);
            }
        }
    }


    void Clear()
    {
        for (int index = 0; index < rechargeVIPItemList.Count; ++index)
        {
            // Destroy takes effect at frame end, but the list is emptied now so the next build
            // starts from an empty list.
            UnityEngine.Object.Destroy(rechargeVIPItemList[index]);
        }
        rechargeVIPItemList.Clear();
    }
}
