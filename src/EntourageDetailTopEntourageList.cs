/*
 * Fills a fixed row of formation entries from the player's formation list and relays entry clicks
 * to the detail panel. ApplyInfoImple draws each entry as a retinue, an open empty slot or a
 * locked slot; the main and auxiliary variants choose the starting formation entry and the unlock
 * table. A click on an entry records its slot in the panel and redraws the panel. UpdateHighLight
 * marks the entry that matches the panel's slot.
 */
using UnityEngine;

public class EntourageDetailTopEntourageList : MonoBehaviour
{
    public EntourageDetailPanel theRetinueDetailPanel;

    public GameObject entourageListRoot;
    public EntourageSingleDetail[] retinueDetailArray;

    /// <summary>
    /// Entry i shows formation entry startFromID + i. An empty entry uses unlock table entry i: it shows the plus
    /// sign once rebirths reach that value, otherwise it locks. The table therefore needs a value
    /// for every empty index.
    /// </summary>
    public void ApplyInfoImple(int startFromID, int[] rebornTimesNeededToUnlockSlot)
    {
        for (int i = 0; i < retinueDetailArray.Length; i++)
        {
            int formationIndex = startFromID + i;
            // An entry beyond the end of the formation list is drawn as an open empty slot rather
            // than skipped.
            if (GameData.Instance.playerInfo.retinueFormationList.Count > formationIndex)
            {
                if (GameData.Instance.playerInfo.retinueFormationList[formationIndex].retinueID > 0)
                {
                    C_Retinue tempRetinue = GameData.Instance.playerInfo.GetRetinue(GameData.Instance.playerInfo.retinueFormationList[formationIndex].retinueID);
                    retinueDetailArray[i].ApplyInfo(tempRetinue);
                }
                else
                {
                    int needRebornTimes = rebornTimesNeededToUnlockSlot[i];
                    if (GameData.Instance.playerInfo.rebornTimes >= needRebornTimes)
                    {
                        retinueDetailArray[i].ApplyInfo();
                    }
                    else
                    {
                        retinueDetailArray[i].SetToLocked(needRebornTimes);
                    }
                }
            }
            else
            {
                //Some thing is wrong in database, player then doesnt have a formation node even though the player should have one when player is created.
                retinueDetailArray[i].ApplyInfo();
            }
        }
    }

    public void ApplyInfoToMainForce()
    {
        ApplyInfoImple(0, GameDefine.rebornTimesNeededToUnlockMainForceSlot);
    }

    /// <summary>
    /// Auxiliary entries start at formation entry 5. If rebirths are below the table's first value,
    /// nothing is redrawn, a message gives that count and false is returned. For example, a first
    /// value of 3 with 2 rebirths fails.
    /// </summary>
    public bool ApplyInfoToAuxForce()
    {
        if (GameData.Instance.playerInfo.rebornTimes >= GameDefine.rebornTimesNeededToUnlockAuxForceSlot[0])
        {
            ApplyInfoImple(5, GameDefine.rebornTimesNeededToUnlockAuxForceSlot);
            return true;
        }

        int needRebornTimes = GameDefine.rebornTimesNeededToUnlockAuxForceSlot[0];

        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.未解锁), string.Format(LSCManager.GetLS(LSInfo.转生_次以解锁), needRebornTimes));

        return false;
    }

    /// <summary>
    /// Records the slot and redraws the panel. For an open empty slot, the retinue is null, so it
    /// goes straight on to the change flow.
    /// </summary>
    public void OnSingleRetinueClicked(C_Retinue targetRetinue, int slotNum)
    {
        theRetinueDetailPanel.SetRecentOperatingFormationSlot(slotNum);

        theRetinueDetailPanel.ApplyInfo(targetRetinue);

        if (targetRetinue == null)
        {
            theRetinueDetailPanel.OnChangeEntourageBtnClicked();
        }
    }

    public void OnSingleRetinueLockedClicked(int inputNeedRebornTimes)
    {
        UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.未解锁), string.Format(LSCManager.GetLS(LSInfo.转生_次以解锁), inputNeedRebornTimes));
    }

    public void UpdateAlertOnSingleRetinue()
    {
        //Just calcualte currently showing retinues.
        for (int i = 0; i < retinueDetailArray.Length; i++)
        {
            retinueDetailArray[i].UpdateAlertMark();
        }
    }

    /// <summary>
    /// Compares each array index directly with the given number, so only that one entry shows its
    /// mark. A number outside the array clears all marks.
    /// </summary>
    public void UpdateHighLight(int operatingFormationID)
    {
        for (int i = 0; i < retinueDetailArray.Length; i++)
        {
            if (i == operatingFormationID)
            {
                retinueDetailArray[i].highLightMark.SetActive(true);
            }
            else
            {
                retinueDetailArray[i].highLightMark.SetActive(false);
            }
        }
    }
}
