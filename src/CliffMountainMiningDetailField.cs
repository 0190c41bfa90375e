using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Centre of the shared mountain screen: the mines of the chosen field. A field not yet opened
/// shows its open button instead.
/// </summary>
public class CliffMountainMiningDetailField : MonoBehaviour
{
    public CliffMountainMineProp[] mineProps = new CliffMountainMineProp[0];
    public GameObject notOpenedRoot;
    public GameObject openedRoot;

    int areaIDCache;
    C_CliffMountainDetailInfo infoCache;

    /// <summary>
    /// Null info means the field has not been opened.
    /// </summary>
    public void ApplyInfo(int inputAreaID, C_CliffMountainDetailInfo inputInfo)
    {
        areaIDCache = inputAreaID;
        infoCache = inputInfo;
        bool isOpened = inputInfo != null;
        notOpenedRoot.SetActive(!isOpened);
        openedRoot.SetActive(isOpened);
        List<C_CliffMountainMineInfo> mineList = isOpened ? inputInfo.cliffMountainMineInfoList : new List<C_CliffMountainMineInfo>();
        ApplyMines(mineList);
    }

    void ApplyMines(List<C_CliffMountainMineInfo> mineList)
    {
        for (int i = 0; i < mineProps.Length; i++)
        {
            mineProps[i].ApplyInfo(areaIDCache, i < mineList.Count ? mineList[i] : null);
        }
    }

    /// <summary>
    /// Shows the field with the same index from the new list.
    /// </summary>
    public void OnServerOpenMineResponse(C_CliffMountainInfo inputInfo)
    {
        C_CliffMountainDetailInfo detail = null;
        if (areaIDCache >= 0 && areaIDCache < inputInfo.mountainDetailInfoList.Count)
        {
            detail = inputInfo.mountainDetailInfoList[areaIDCache];
        }
        ApplyInfo(areaIDCache, detail);
    }

    /// <summary>
    /// Replaces the mine with the same id in the shown field.
    /// </summary>
    public void UpdateCliffMountainMineInfo(C_CliffMountainMineInfo inputMineInfo)
    {
        if (infoCache == null)
        {
            return;
        }
        for (int i = 0; i < infoCache.cliffMountainMineInfoList.Count; i++)
        {
            if (infoCache.cliffMountainMineInfoList[i].id == inputMineInfo.id)
            {
                infoCache.cliffMountainMineInfoList[i] = inputMineInfo;
            }
        }
        ApplyMines(infoCache.cliffMountainMineInfoList);
    }

    public void OnServerRefreshMineResponse(C_RefreshCliffMountainResponse response)
    {
        if (infoCache == null)
        {
            return;
        }
        infoCache.cliffMountainMineInfoList.Clear();
        infoCache.cliffMountainMineInfoList.AddRange(response.mineDetailList);
        ApplyMines(infoCache.cliffMountainMineInfoList);
    }

    public void OnOpenBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_OpenCliffMountain(areaIDCache);
    }

    public void OnRefreshBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_RefreshCliffMountain(areaIDCache);
    }

    public void OnShowRewardBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.Send_ShowCliffMountainReward();
    }
}
