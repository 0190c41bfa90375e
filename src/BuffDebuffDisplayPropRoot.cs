/*
 * Reuses the existing rows when the counts match. Otherwise it calls CreateProp with the new count
 * before filling rows in list order. ExternalClear gives outside callers access to Clear.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuffDebuffDisplayPropRoot : UICustomPropRoot
{
	public void ApplyInfo(List<BuffInfo> inputBuffInfoList)
	{
		if(customPropList.Count == inputBuffInfoList.Count)
		{
			for(int i = 0; i < customPropList.Count; i++)
			{
				customPropList[i].GetComponent<BuffDebuffDisplayProp>().ApplyInfo(inputBuffInfoList[i]);
			}
		}
		else
		{
			CreateProp(inputBuffInfoList.Count);
			for(int i = 0; i < inputBuffInfoList.Count; i++)
			{
				customPropList[i].GetComponent<BuffDebuffDisplayProp>().ApplyInfo(inputBuffInfoList[i]);
			}
		}
	}
	
	public void ExternalClear()
	{
		Clear();
	}
}
