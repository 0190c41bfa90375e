/*
 * Formats an ingredient's count as "held/needed" and puts the red [FF0000] color tag in front when
 * fewer are held than needed, e.g. 3 held of 5 gives "[FF0000]3/5". ApplyInfo writes this to its
 * own label with the item icon, and the static GetString returns the text for other panels.
 */
using UnityEngine;

public class EquipmentRaisePanelIngrediantProp : MonoBehaviour 
{
	public UISprite ingrediantIcon;
	public UILabel numLabel;

	public void ApplyInfo(int itemID, int neededNum)
	{
		ItemConfigManager.ItemConfig ic = ItemConfigManager.GetItemConfig(itemID);
		ingrediantIcon.spriteName = ic.icon;
		double haveNum = GameData.Instance.playerInfo.GetItemNum(ic.ID);
		if(haveNum >= neededNum)
		{
			numLabel.text = haveNum.ToString() + "/" + neededNum.ToString();
		}
		else
		{
			numLabel.text = "[FF0000]" + haveNum.ToString() + "/" + neededNum.ToString();
		}
	}

	public static string GetString(int itemID, int neededNum)
	{
		ItemConfigManager.ItemConfig ic = ItemConfigManager.GetItemConfig(itemID);
		double haveNum = GameData.Instance.playerInfo.GetItemNum(ic.ID);
		if(haveNum >= neededNum)
		{
			return haveNum.ToString() + "/" + neededNum.ToString();
		}
		else
		{
			return "[FF0000]" + haveNum.ToString() + "/" + neededNum.ToString();
		}
	}

}
