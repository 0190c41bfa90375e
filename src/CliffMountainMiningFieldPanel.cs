/*
 * Spreads cliff-mountain data across three tab widgets and a centre detail field, and passes
 * reward responses to the reward popup. Each data entry point caches the info and gives list
 * entries 0, 1 and 2 to tab1, tab2 and tab3. Any slot the list does not reach gets null, and
 * entries past the third are ignored. ApplyInfo then selects the first tab. That tab's click
 * handler calls back into OnTabClicked on the panel reached through UIMain, which updates every
 * tab's selected look and pushes the chosen detail into the centre field. The two server-update
 * handlers refresh the tabs without changing which tab is selected.
 */
using UnityEngine;
public class CliffMountainMiningFieldPanel : MonoBehaviour {
    public CliffMountainMiningDetailField theCenterDetailField;
    public CliffMountainMiningFieldTab tab1;
    public CliffMountainMiningFieldTab tab2;
    public CliffMountainMiningFieldTab tab3;
    public CliffMountainMiningFiledSingleMinePopUp thePopUp;

    public CliffMountainGetRewardPopUp theGetRewardPopUp;
    C_CliffMountainInfo infoCache;
    public void ApplyInfo(C_CliffMountainInfo inputInfo) {
        infoCache = inputInfo;
        if (inputInfo.mountainDetailInfoList.Count > 0) {
            tab1.ApplyInfo(inputInfo.mountainDetailInfoList[0]);
        } else {
            tab1.ApplyInfo(null);
        }

        if (inputInfo.mountainDetailInfoList.Count > 1) {
            tab2.ApplyInfo(inputInfo.mountainDetailInfoList[1]);
        } else {
            tab2.ApplyInfo(null);
        }

        if (inputInfo.mountainDetailInfoList.Count > 2) {
            tab3.ApplyInfo(inputInfo.mountainDetailInfoList[2]);
        } else {
            tab3.ApplyInfo(null);
        }
        // Selection goes round through the tab, which reports its own ID and cached detail back to
        // OnTabClicked. With tab1's ID set to 0, the centre field shows the first area.
        tab1.OnTabClicked();
    }

    /// <summary>
    /// inputID is compared with the fixed values 0, 1 and 2, so each tab's ID must match its slot.
    /// Any other value marks all three tabs unselected but still forwards inputID and inputInfo to
    /// the centre field.
    /// </summary>
    public void OnTabClicked(int inputID,C_CliffMountainDetailInfo inputInfo) {
        if (inputID == 0) {
            tab1.SetToSelectedForm();
        } else {
            tab1.SetToNotSelectedForm();
        }

        if (inputID == 1) {
            tab2.SetToSelectedForm();
        } else {
            tab2.SetToNotSelectedForm();
        }

        if (inputID == 2) {
            tab3.SetToSelectedForm();
        } else {
            tab3.SetToNotSelectedForm();
        }

        theCenterDetailField.ApplyInfo(inputID,inputInfo);
    }

    public void OnServerViewRewardResponse(C_CliffMountainShowReward response) {
        theGetRewardPopUp.ApplyInfo(response.itemList);
    }

    public void OnServerGetRewardResponse(C_CliffMountainGetReward response) {
        // Claiming ends by closing the reward popup; the response contents are not read here.
        theGetRewardPopUp.OnCloseBtnClicked();
        
    }

    public void OnServerOpenMineResponse(C_CliffMountainInfo inputInfo) {
        infoCache = inputInfo;
        if (inputInfo.mountainDetailInfoList.Count > 0) {
            tab1.ApplyInfo(inputInfo.mountainDetailInfoList[0]);
        } else {
            tab1.ApplyInfo(null);
        }

        if (inputInfo.mountainDetailInfoList.Count > 1) {
            tab2.ApplyInfo(inputInfo.mountainDetailInfoList[1]);
        } else {
            tab2.ApplyInfo(null);
        }

        if (inputInfo.mountainDetailInfoList.Count > 2) {
            tab3.ApplyInfo(inputInfo.mountainDetailInfoList[2]);
        } else {
            tab3.ApplyInfo(null);
        }
        // The centre field receives the whole info rather than one detail, and the current tab
        // selection is left as it was.
        theCenterDetailField.OnServerOpenMineResponse(inputInfo);
    }

    public void OnServerCliffMountainInfoChange(C_CliffMountainInfo inputInfo) {
        infoCache = inputInfo;
        if (inputInfo.mountainDetailInfoList.Count > 0) {
            tab1.ApplyInfo(inputInfo.mountainDetailInfoList[0]);
        } else {
            tab1.ApplyInfo(null);
        }

        if (inputInfo.mountainDetailInfoList.Count > 1) {
            tab2.ApplyInfo(inputInfo.mountainDetailInfoList[1]);
        } else {
            tab2.ApplyInfo(null);
        }

        if (inputInfo.mountainDetailInfoList.Count > 2) {
            tab3.ApplyInfo(inputInfo.mountainDetailInfoList[2]);
        } else {
            tab3.ApplyInfo(null);
        }
        theCenterDetailField.OnServerOpenMineResponse(inputInfo);
    }
}
