/*
 * Holds one area's detail for a tab and toggles its selected and unselected marks. A click reports
 * this tab's ID and cached detail to the cliff-mountain panel found through UIMain, which resets
 * every tab's marks, and then marks this tab selected.
 */
using UnityEngine;

public class CliffMountainMiningFieldTab : MonoBehaviour {
    public int ID;
     public UILabel MiningFieldNameLabel;

    public GameObject selectedMark;
    public GameObject notSelectedMark;

    C_CliffMountainDetailInfo infoCache;
    public void ApplyInfo(C_CliffMountainDetailInfo inputInfo) {
        infoCache = inputInfo;
    }

    public void SetToSelectedForm() {
        selectedMark.SetActive(true);
        notSelectedMark.SetActive(false);
    }

    public void SetToNotSelectedForm() {
        selectedMark.SetActive(false);
        notSelectedMark.SetActive(true);
    }

    public void OnTabClicked() {
        UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.OnTabClicked(ID, infoCache);
        SetToSelectedForm();
    }

    public void UpdateCliffMountainMineInfo(C_CliffMountainMineInfo inputInfo) {
        // Replaces every cached mine entry whose id equals inputInfo.id; if none match, the list
        // is unchanged.
        for (int i = 0; i < infoCache.cliffMountainMineInfoList.Count; i++) {
            if (infoCache.cliffMountainMineInfoList[i].id == inputInfo.id) {
                infoCache.cliffMountainMineInfoList[i] = inputInfo;
            }
        }
    }
}
