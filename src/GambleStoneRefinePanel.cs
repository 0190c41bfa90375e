/*
 * Lets the player pick loose mystery stones and send them to be refined. selectedStones holds up
 * to StoneNumNeeded picks. Refresh rebuilds the stone rows and the pick slots from the bag list
 * and those picks each time either changes. The server reply is applied to the bag list locally
 * before the redraw.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mystery stone refining: three loose stones are picked and refined into a new one.
/// </summary>
public class GambleStoneRefinePanel : MonoBehaviour
{
    /// <summary>
    /// This is both the pick cap and the minimum needed to refine.
    /// </summary>
    public const int StoneNumNeeded = 3;

    public UICustomPropRoot thePropRoot;
    public UIScrollView theScrollView;
    public GeneralItem[] selectedSlots = new GeneralItem[0];
    public GeneralItem resultItem;

    /// <summary>
    /// Picks are kept in click order and fill the slots in that order; every enable clears them, so
    /// reopening starts empty.
    /// </summary>
    List<C_MysteryStoneInfo> selectedStones = new List<C_MysteryStoneInfo>();

    void OnEnable()
    {
        selectedStones.Clear();
        // The result slot stays hidden until a refine succeeds.
        resultItem.Hide();
        Refresh();
    }

    /// <summary>
    /// Lists the loose stones, the picked ones marked.
    /// </summary>
    void Refresh()
    {
        List<C_MysteryStoneInfo> looseStones = new List<C_MysteryStoneInfo>();
        List<C_MysteryStoneInfo> allStones = GameData.Instance.playerInfo.mysteryStoneInfoList;
        for (int i = 0; i < allStones.Count; i++)
        {
            // Stones with isInLay set are left out of the list.
            if (!allStones[i].isInLay)
            {
                looseStones.Add(allStones[i]);
            }
        }
        theScrollView.ResetPosition();
        thePropRoot.CreateProp(looseStones.Count);
        for (int i = 0; i < looseStones.Count; i++)
        {
            // Contains decides the mark, so a stone is marked while it is among the picks.
            thePropRoot.customPropList[i].GetComponent<GambleStoneRefineStoneProp>().ApplyInfo(looseStones[i], selectedStones.Contains(looseStones[i]));
        }
        for (int i = 0; i < selectedSlots.Length; i++)
        {
            // The first picks fill the first slots: with 2 picks and 3 slots, slots 0 and 1 show
            // stones and slot 2 is hidden.
            if (i < selectedStones.Count)
            {
                selectedSlots[i].ApplyInfo(new C_Item(selectedStones[i].stoneID, 1));
            }
            else
            {
                selectedSlots[i].Hide();
            }
        }
    }

    /// <summary>
    /// A click picks a stone, or puts back one already picked.
    /// </summary>
    public void OnStoneClicked(C_MysteryStoneInfo inputStone)
    {
        if (selectedStones.Contains(inputStone))
        {
            selectedStones.Remove(inputStone);
        }
        else if (selectedStones.Count < StoneNumNeeded)
        {
            selectedStones.Add(inputStone);
        }
        Refresh();
    }

    public void OnRefineBtnClicked()
    {
        if (selectedStones.Count < StoneNumNeeded)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.秘石不足), LSCManager.GetLS(LSInfo.您的秘石不够合成了));
            return;
        }
        List<int> stoneIDList = new List<int>();
        for (int i = 0; i < selectedStones.Count; i++)
        {
            // Sends each stone's id; stoneID is used only to draw icons.
            stoneIDList.Add(selectedStones[i].id);
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_COMPOSE_STONE(stoneIDList);
    }

    /// <summary>
    /// The used stones leave the bag and the new one joins it.
    /// </summary>
    public void Handle_GambleStoneRefineResponse(C_GambleStoneRefineResponse response)
    {
        List<C_MysteryStoneInfo> allStones = GameData.Instance.playerInfo.mysteryStoneInfoList;
        for (int i = 0; i < selectedStones.Count; i++)
        {
            // Runs before Clear, since it walks selectedStones to find what to take out of the
            // bag.
            allStones.Remove(selectedStones[i]);
        }
        selectedStones.Clear();
        allStones.Add(response.newStone);
        resultItem.gameObject.SetActive(true);
        resultItem.ApplyInfo(new C_Item(response.newStone.stoneID, 1));
        // Redraws so the slots empty and the new stone appears in the list when its isInLay is not
        // set.
        Refresh();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
