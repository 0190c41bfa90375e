/*
 * Shows one mystery stone as an item icon with its count and level, and on click hands that same
 * stone to the stone bag panel.
 */
using UnityEngine;

/// <summary>
/// One stone in the mystery stone bag.
/// </summary>
public class MysteryStoneBagStoneProp : UICustomProp
{
    public GeneralItem theGeneralItem;
    public UILabel levelLabel;

    C_MysteryStoneInfo stoneCache;

    public void ApplyInfo(C_MysteryStoneInfo inputStone)
    {
        stoneCache = inputStone;
        C_Item item = new C_Item(inputStone.stoneID, inputStone.num);
        theGeneralItem.ApplyInfo(item);
        levelLabel.text = "Lv." + inputStone.level.ToString();
    }

    public void OnClick()
    {
        // Before ApplyInfo has run, stoneCache is null, so the panel receives null.
        UIMain.Instance.theMysteryStoneBagPanel.OnStonePropClicked(stoneCache);
    }
}
