/*
 * One reward slot that passes its item to its GeneralItem display.
 */
using UnityEngine;

public class BattleResultPanelRewardItemProp : UICustomProp
{
	public GeneralItem theGeneralItem;

	public void ApplyInfo(C_Item inputItem)
	{
		theGeneralItem.ApplyInfo(inputItem);
	}
}
