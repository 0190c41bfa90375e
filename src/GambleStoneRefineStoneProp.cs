/*
 * Draws one loose stone with its level and pick mark, and on click hands the cached stone to
 * UIMain.Instance.theGambleStoneRefinePanel. The mark changes only when that panel redraws every
 * row after the click.
 */
using UnityEngine;

/// <summary>
/// One loose mystery stone on the refining screen.
/// </summary>
public class GambleStoneRefineStoneProp : UICustomProp
{
    public GeneralItem theGeneralItem;
    public UILabel levelLabel;
    public GameObject selectedMark;

    C_MysteryStoneInfo stoneCache;

    public void ApplyInfo(C_MysteryStoneInfo inputStone, bool isSelected)
    {
        stoneCache = inputStone;
        theGeneralItem.ApplyInfo(new C_Item(inputStone.stoneID, 1));
        levelLabel.text = "Lv." + inputStone.level.ToString();
        selectedMark.SetActive(isSelected);
    }

    public void OnClick()
    {
        UIMain.Instance.theGambleStoneRefinePanel.OnStoneClicked(stoneCache);
    }
}
