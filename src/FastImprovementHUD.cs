/*
 * Runs a three-tab quick-upgrade panel for equipment, retinues and recently looted items. The
 * RecentImprovementState setter is the hub. It swaps the bottom tab buttons between their normal
 * and selected looks. When leaving the RecentGot tab with unseen items, it also merges the newly
 * got list and drops the item rows. Each Show method activates its own roots, builds its rows once
 * from a template GameObject, and refreshes a currency label. The Clear methods destroy rows and
 * reset the init flags, so the next Show rebuilds them from current data. The Refresh overloads
 * forward change results to every row.
 */
using UnityEngine;
using System.Collections.Generic;

public class FastImprovementHUD : MonoBehaviour
{
    /// <summary>
    /// Each flag records that its row list has been built. While it is true, the Init methods skip
    /// rebuilding; the matching Clear method sets it back to false.
    /// </summary>
    private bool equipmentPropListInit = false;
    private bool retinuePropListInit = false;
    private bool itemPropListInit = false;

    /// <summary>
    /// Row templates: each is enabled only while being cloned, so the copies start active, and it
    /// is then hidden again.
    /// </summary>
    public GameObject fastImprovementEquipmentPropGO;
    public GameObject fastImprovementRetinuePropGO;
    public GameObject fastImprovementItemPropGO;

    public GameObject equipmentLeftTopPanel;
    public GameObject equipmentPropRoot;
    public GameObject retinueLeftTopPanel;
    public GameObject retinuePropRoot;
    public GameObject itemExtraInfoRoot;
    public SelfUpdateTimeLabel accumulatedOnlineTimeLabel;
    public UILabel lootNumLabel;
    public UILabel goldNumLabel;
    public UILabel expNumLabel;
    public GameObject itemPropRoot;

    /// <summary>
    /// Rows cloned from the templates. This class owns them and destroys them in the Clear methods.
    /// </summary>
    private List<FastImprovementEquipmentProp> equipmentPropList =
        new List<FastImprovementEquipmentProp>();
    private List<FastImprovementRetinueProp> retinuePropList =
        new List<FastImprovementRetinueProp>();
    private List<FastImprovementItemProp> itemPropList =
        new List<FastImprovementItemProp>();
    /// <summary>
    /// None means no tab is open; Hide, and clicking the button of the open tab, both return to it.
    /// </summary>
    public enum FastImprovementState
    {
        Equipment,
        Retinue,
        RecentGot,
        None
    }

    private FastImprovementState _recentImprovementState = FastImprovementState.None;

    public FastImprovementState RecentImprovementState
    {
        get
        {
            return _recentImprovementState;
        }
        set
        {
            // Leaving RecentGot while newlyGetItemList still holds items calls
            // CombineNewlyGetItemList, refreshes alert marks and drops the item rows. The next
            // visit then rebuilds from the merged lists. Switching between the other tabs does not
            // touch the item lists.
            if (_recentImprovementState == FastImprovementState.RecentGot &&
                value != FastImprovementState.RecentGot)
            {
                if (GameData.Instance.newlyGetItemList.Count > 0)
                {
                    GameData.Instance.CombineNewlyGetItemList();
                    BattleManager.Instance.UpdateSingleAlertMarks();
                    ClearItemProp();
                }
            }

            _recentImprovementState = value;

            // Indexes 0, 1 and 2 stand for Equipment, Retinue and RecentGot, so both arrays need
            // at least three entries. An open tab shows its selected button and hides its usual
            // one. In None, all three usual buttons show and no selected button does.
            bottomBtnUsualVersion[0].SetActive(_recentImprovementState != 
                    FastImprovementState.Equipment);
            bottomBtnUsualVersion[1].SetActive(_recentImprovementState != 
                    FastImprovementState.Retinue);
            bottomBtnUsualVersion[2].SetActive(_recentImprovementState != 
            FastImprovementState.RecentGot);
            bottomBtnSelectedVersion[0].SetActive(_recentImprovementState == 
                    FastImprovementState.Equipment);
            bottomBtnSelectedVersion[1].SetActive(_recentImprovementState == 
                    FastImprovementState.Retinue);
            bottomBtnSelectedVersion[2].SetActive(_recentImprovementState == 
                    FastImprovementState.RecentGot);
        }
    }

    /// <summary>
    /// Last equipment or retinue ID registered by a row click; -1 means none. The Clear methods
    /// reset both.
    /// </summary>
    int lastFastImprovementEquipmentID = -1;
    int lastFastImprovementRetinueID = -1;

    /// <summary>
    /// The state is set first, so leaving RecentGot merges items before the equipment rows are
    /// built.
    /// </summary>
    public void ShowFastImprovementEquipment()
    {
        RecentImprovementState = FastImprovementState.Equipment;

        equipmentLeftTopPanel.SetActive(true);
        equipmentPropRoot.SetActive(true);
        
        retinueLeftTopPanel.SetActive(false);
        retinuePropRoot.SetActive(false);
        
        itemExtraInfoRoot.SetActive(false);
        itemPropRoot.SetActive(false);

        InitEquipmentProp();

        ApplyGoldAmountLabel();
    }

    /// <summary>
    /// Builds one row per equipped weapon, then one per weapon held by retinues. Retinue weapon
    /// rows continue the numbering after the equipped ones: with 3 equipped weapons, the first
    /// retinue weapon row's name ends in 3.
    /// </summary>
    private void InitEquipmentProp()
    {
        if (!equipmentPropListInit)
        {
            equipmentPropListInit = true;
            fastImprovementEquipmentPropGO.SetActive(true);
            for (int i = 0; i < GameData.Instance.playerInfo.equippedWeaponList.Count; i++)
            {
                GameObject tempGO = (GameObject)(Instantiate(fastImprovementEquipmentPropGO));
                tempGO.transform.parent = equipmentPropRoot.transform;
                tempGO.transform.localPosition = Vector3.zero;
                tempGO.transform.localScale = Vector3.one;
                tempGO.name = fastImprovementEquipmentPropGO.name + i.ToString();
                FastImprovementEquipmentProp FIEP = tempGO.GetComponent<FastImprovementEquipmentProp>();
                FIEP.ApplyInfo(GameData.Instance.playerInfo.equippedWeaponList[i], this);
                equipmentPropList.Add(FIEP);
            }

            List<C_Weapon> retinueWeapons = 
                GameData.Instance.playerInfo.GetAllWeaponOnRetinue();
            for (int i = 0; i < retinueWeapons.Count; i++)
            {
                GameObject tempGO = (GameObject)(Instantiate(fastImprovementEquipmentPropGO));
                tempGO.transform.parent = equipmentPropRoot.transform;
                tempGO.transform.localPosition = Vector3.zero;
                tempGO.transform.localScale = Vector3.one;
                tempGO.name = fastImprovementEquipmentPropGO.name + (GameData.Instance.playerInfo.
                        equippedWeaponList.Count + i).ToString();
                FastImprovementEquipmentProp FIEP = tempGO.GetComponent<FastImprovementEquipmentProp>();
                FIEP.ApplyInfo(retinueWeapons[i], this);
                equipmentPropList.Add(FIEP);
            }
            fastImprovementEquipmentPropGO.SetActive(false);
            // repositionNow asks the UIGrid to lay out the newly added children.
            equipmentPropRoot.GetComponent<UIGrid>().repositionNow = true;
        }
    }

    /// <summary>
    /// Mirrors ShowFastImprovementEquipment for retinues, showing the EXP book count instead of
    /// gold.
    /// </summary>
    public void ShowFastImprovementRetinue()
    {
        RecentImprovementState = FastImprovementState.Retinue;

        equipmentLeftTopPanel.SetActive(false);
        equipmentPropRoot.SetActive(false);
        
        retinueLeftTopPanel.SetActive(true);
        retinuePropRoot.SetActive(true);
        
        itemExtraInfoRoot.SetActive(false);
        itemPropRoot.SetActive(false);

        InitRetinueProp();

        ApplyEXPBookAmountLabel();
    }

    /// <summary>
    /// Builds rows for formation slots that hold a retinue, skipping slots whose retinueID is 0 or
    /// below, then one row for every retinue returned by GetAllRetinueOnRetinue. Only formation
    /// rows are renamed with their slot index; the others keep the clone name.
    /// </summary>
    private void InitRetinueProp()
    {
        if (!retinuePropListInit)
        {
            retinuePropListInit = true;
            fastImprovementRetinuePropGO.SetActive(true);
            for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++)
            {
                if (GameData.Instance.playerInfo.retinueFormationList[i].retinueID > 0)
                {
                    GameObject tempGO = (GameObject)(Instantiate(fastImprovementRetinuePropGO));
                    tempGO.transform.parent = retinuePropRoot.transform;
                    tempGO.transform.localPosition = Vector3.zero;
                    tempGO.transform.localScale = Vector3.one;
                    tempGO.name = fastImprovementRetinuePropGO.name + i.ToString();
                    C_Retinue tempRetinue = GameData.Instance.playerInfo.
                        GetRetinue(GameData.Instance.playerInfo.retinueFormationList[i].retinueID);
                    FastImprovementRetinueProp FIRP = tempGO.GetComponent<FastImprovementRetinueProp>();
                    FIRP.ApplyInfo(tempRetinue, this);
                    retinuePropList.Add(FIRP);
                }
            }

            List<C_Retinue> allRetinues = GameData.Instance.playerInfo.GetAllRetinueOnRetinue();
            for(int i=0; i<allRetinues.Count; i++){
                GameObject tempGO = (GameObject)(Instantiate
                        (fastImprovementRetinuePropGO));
                tempGO.transform.parent = retinuePropRoot.transform;
                tempGO.transform.localPosition = Vector3.zero;
                tempGO.transform.localScale = Vector3.one;
                C_Retinue tempRetinue = allRetinues[i];
                FastImprovementRetinueProp FIRP = tempGO.GetComponent<FastImprovementRetinueProp>();
                FIRP.ApplyInfo(tempRetinue, this);
                retinuePropList.Add(FIRP);
            }
            fastImprovementRetinuePropGO.SetActive(false);
            retinuePropRoot.GetComponent<UIGrid>().repositionNow = true;
        }
    }

    /// <summary>
    /// Fills the summary labels with online time counted from the login timestamp, the total new
    /// item count, and the new gold and experience, then builds the item rows.
    /// </summary>
    public void ShowFastImprovementRecentGot()
    {
        RecentImprovementState = FastImprovementState.RecentGot;

        equipmentLeftTopPanel.SetActive(false);
        equipmentPropRoot.SetActive(false);
        
        retinueLeftTopPanel.SetActive(false);
        retinuePropRoot.SetActive(false);
        
        itemExtraInfoRoot.SetActive(true);
        accumulatedOnlineTimeLabel.Init(GameTimeManager.instance.Server_MSWhenLogIn,
                SelfUpdateTimeLabel.TimeFormatType.BasicVersion);
        lootNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.GetNewlyItemNum());
        goldNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.newlyGetGoldNum);
        expNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.newlyGetExpNum);
        
        itemPropRoot.SetActive(true);
        InitItemProp();
    }

    /// <summary>
    /// Items still marked new are added first, with true as the second ApplyInfo argument; already
    /// observed items follow with false. NGUITools.AddChild parents each copy under itemPropRoot,
    /// and the scale is set to one afterwards.
    /// </summary>
    public void InitItemProp()
    {
        if (!itemPropListInit)
        {
            itemPropListInit = true;
            fastImprovementItemPropGO.SetActive(true);
            for (int i = 0; i < GameData.Instance.newlyGetItemList.Count; i++)
            {
                GameObject tempGO = NGUITools.AddChild(itemPropRoot, fastImprovementItemPropGO);
                tempGO.transform.localScale = new Vector3(1, 1, 1);
                FastImprovementItemProp tempProp = tempGO.GetComponent<FastImprovementItemProp>();
                tempProp.ApplyInfo(GameData.Instance.newlyGetItemList[i], true);
                itemPropList.Add(tempProp);
            }
            for (int i = 0; i < GameData.Instance.observedNewlyGetItemList.Count; i++)
            {
                GameObject tempGO = NGUITools.AddChild(itemPropRoot, fastImprovementItemPropGO);
                tempGO.transform.localScale = new Vector3(1, 1, 1);
                FastImprovementItemProp tempProp = tempGO.GetComponent<FastImprovementItemProp>();
                tempProp.ApplyInfo(GameData.Instance.observedNewlyGetItemList[i], false);
                itemPropList.Add(tempProp);
            }
            fastImprovementItemPropGO.SetActive(false);
            itemPropRoot.GetComponent<UIGrid>().repositionNow = true;
        }
    }
    /// <summary>
    /// Always refreshes the RecentGot gold and experience labels. After that, it refreshes only the
    /// open tab's currency label: gold for Equipment, EXP books for Retinue, and nothing for None
    /// or RecentGot.
    /// </summary>
    public void RefreshEquipmentRetinueBecauseOfGoldOrMoneyChange()
    {
        RefreshGoldAndExpInFastImprovementItem();

        if (RecentImprovementState == FastImprovementState.None)
        {
        }
        else if (RecentImprovementState == FastImprovementState.Equipment)
        {
            ApplyGoldAmountLabel();
        }
        else if (RecentImprovementState == FastImprovementState.Retinue)
        {
            ApplyEXPBookAmountLabel();
        }
        else if (RecentImprovementState == FastImprovementState.RecentGot)
        {
        }
    }

    public void RefreshGoldAndExpInFastImprovementItem()
    {
        goldNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.newlyGetGoldNum);
        expNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.newlyGetExpNum);
    }


    /// <summary>
    /// Sends the weapon change result to every equipment row, then reloads the gold label.
    /// </summary>
    public void Refresh(C_WeaponChange result)
    {
        for (int i = 0; i < equipmentPropList.Count; i++)
        {
            equipmentPropList[i].Refresh(result); 
        }
        ApplyGoldAmountLabel();
    }

    /// <summary>
    /// Sends the retinue change result to every retinue row, then reloads the EXP book label.
    /// </summary>
    public void Refresh(C_RetinueChange result)
    {
        for (int i = 0; i < retinuePropList.Count; i++)
        {
            retinuePropList[i].Refresh(result);
        }
        ApplyEXPBookAmountLabel();
    }

    /// <summary>
    /// Unlike the retinue change overload, this leaves the EXP book label as it is.
    /// </summary>
    public void Refresh(C_RetinueExpChange result)
    {
        for (int i = 0; i < retinuePropList.Count; i++)
        {
            retinuePropList[i].Refresh(result);
        }
    }

    /// <summary>
    /// Does nothing while no tab is open. Otherwise, it rebuilds the item rows and the loot count,
    /// then sends a retinue change with id -1 through the retinue Refresh overload, which reaches
    /// every retinue row and reloads the EXP book label.
    /// </summary>
    public void RefreshNewlyGetItem()
    {
        if (RecentImprovementState != FastImprovementState.None)
        {
            ClearItemProp();
            InitItemProp();
            lootNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.GetNewlyItemNum());
            C_RetinueChange cspc=new C_RetinueChange();
            cspc.id=-1;
            Refresh(cspc);
        }
    }

    /// <summary>
    /// Toggle: clicking the open tab's button sets the state to None and returns to the player HUD;
    /// otherwise the equipment tab opens. The two handlers below follow the same rule for their
    /// tabs.
    /// </summary>
    public void OnEquipmentBtnClicked()
    {
        if (RecentImprovementState == FastImprovementState.Equipment)
        {
            RecentImprovementState = FastImprovementState.None;
            BattleManager.Instance.ShowPlayerHUD();
        }
        else
        {
            ShowFastImprovementEquipment();
        }
    }

    public void OnRetinueBtnClicked()
    {
        if (RecentImprovementState == FastImprovementState.Retinue)
        {
            RecentImprovementState = FastImprovementState.None;
            BattleManager.Instance.ShowPlayerHUD();
        }
        else
        {
            ShowFastImprovementRetinue();
        }
    }

    public void OnRecentGotBtnClicked()
    {
        if (RecentImprovementState == FastImprovementState.RecentGot)
        {
            RecentImprovementState = FastImprovementState.None;
            BattleManager.Instance.ShowPlayerHUD();
        }
        else
        {
            ShowFastImprovementRecentGot();
        }
    }

    /// <summary>
    /// Tutorial hooks press buttons on the first row. The matching tab must have been shown first,
    /// since index 0 of an empty list throws ArgumentOutOfRangeException.
    /// </summary>
    public void Tutorial22_StrengthenFirstEquipmentProp(){
        equipmentPropList[0].GetComponent<FastImprovementEquipmentProp>().OnStrengthenBtnClicked();
    }

    public void Tutorial39_2_StrengthenFirstRetinueProp()
    {
        retinuePropList[0].GetComponent<FastImprovementRetinueProp>().OnStrengthenBtnClicked();
    }

    public void Tutorial39_3_FastStrengthenFirstRetinueProp()
    {
        retinuePropList[0].GetComponent<FastImprovementRetinueProp>().OnLeftFastStrengthenBtnClicked();
    }

    /// <summary>
    /// Stores the clicked equipment ID and always tells that row to show its fast-upgrade button.
    /// </summary>
    public void RegisterEquipmentFastImprovementClick(int equipmentID, FastImprovementEquipmentProp targetProp)
    {
        if (lastFastImprovementEquipmentID != equipmentID)
        {
            lastFastImprovementEquipmentID = equipmentID;
        }
        targetProp.ShowFastUpgradeBtn();
    }

    /// <summary>
    /// Retinue counterpart of RegisterEquipmentFastImprovementClick.
    /// </summary>
    public void RegisterRetinueFastImprovementClick(int retinueID, FastImprovementRetinueProp targetProp)
    {
        if (lastFastImprovementRetinueID != retinueID)
        {
            lastFastImprovementRetinueID = retinueID;
        }
        targetProp.ShowFastUpgradeBtn();
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Destroys all rows, deactivates the panel, and sets the state to None last. If RecentGot was
    /// open, the setter still performs its item merge at that point.
    /// </summary>
    public void Hide()
    {
        ClearEquipmentProp();
        ClearRetinueProp();
        ClearItemProp();

        this.gameObject.SetActive(false);
        RecentImprovementState = FastImprovementState.None;
    }

    /// <summary>
    /// Same teardown as Hide, but it leaves the panel active and the state unchanged, so the next
    /// Show or Init call rebuilds the rows.
    /// </summary>
    public void ClearProp()
    {
        ClearEquipmentProp();
        ClearRetinueProp();
        ClearItemProp();
    }

    /// <summary>
    /// Destroy removes the row objects at the end of the frame; the list is emptied immediately, so
    /// later Refresh calls no longer reach them.
    /// </summary>
    private void ClearEquipmentProp()
    {
        equipmentPropListInit = false;
        lastFastImprovementEquipmentID = -1;
        for (int i = 0; i < equipmentPropList.Count; i++)
        {
            Destroy(equipmentPropList[i].gameObject);
        }
        equipmentPropList.Clear();
    }

    private void ClearRetinueProp()
    {
        retinuePropListInit = false;
        lastFastImprovementRetinueID = -1;
        for (int i = 0; i < retinuePropList.Count; i++)
        {
            Destroy(retinuePropList[i].gameObject);
        }
        retinuePropList.Clear();
    }

    private void ClearItemProp()
    {
        itemPropListInit = false;
        for (int i = 0; i < itemPropList.Count; i++)
        {
            Destroy(itemPropList[i].gameObject);
        }
        itemPropList.Clear();
    }

    public UILabel goldAmountLabel;
    public UILabel expBookAmountLabel;

    public GameObject[] bottomBtnUsualVersion;
    public GameObject[] bottomBtnSelectedVersion;

    /// <summary>
    /// Shows the player's current gold, formatted by TranslateDoubleToGString.
    /// </summary>
    private void ApplyGoldAmountLabel()
    {
        goldAmountLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.Gold); 
    }

    /// <summary>
    /// Shows how many of item 50004 the player holds, in the EXP book label.
    /// </summary>
    private void ApplyEXPBookAmountLabel()
    {
        expBookAmountLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.GetItemNum(50004)); 
    }
}
