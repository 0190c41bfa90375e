/*
 * Builds 16 godhood slots for a retinue. Slot i gets the i-th entry of the godhood list, and slots
 * past the end of the list get null, which the slot shows as locked. A list of 4 fills slots 0–3
 * and locks slots 4–15.
 */
using UnityEngine;

public class RetinueDetailDeityPopUpDeityPropRoot : UICustomPropRoot {

    public void ApplyInfo(C_Retinue inputRetinueInfo)
    {
		Debug.LogError("inputRetinueInfo.godHoodsInfo.godHoodInfoList = " + inputRetinueInfo.godHoodsInfo.godHoodInfoList.Count.ToString());
		CreateProp(16);
		for (int i = 0; i < customPropList.Count; i++)
		{
			if (i < inputRetinueInfo.godHoodsInfo.godHoodInfoList.Count)
			{
				customPropList[i].GetComponent<RetinueDetailDeityPopUpDeityProp>().ApplyInfo(i, inputRetinueInfo, inputRetinueInfo.godHoodsInfo.godHoodInfoList[i]);
			}
			else
			{
				customPropList[i].GetComponent<RetinueDetailDeityPopUpDeityProp>().ApplyInfo(i, inputRetinueInfo, null);
			}
		}
    }
}
