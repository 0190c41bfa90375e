/*
 * Shows held and required amounts for one exchange item: green when enough is held, red otherwise.
 * It also toggles the optional mask and returns whether the player holds enough.
 */
using UnityEngine;

public class TimeLimitExchangeActivityExchangeItemCount : MonoBehaviour
{
	public UILabel exchangeItemCountLabel;

	public GameObject notGetMaskObj;

	public bool ApplyInfo(C_Item targetItem)
	{
		double num = 0.0;
		// Types 1–5 and any unlisted type read the item count by ItemID. Types 8, 9 and 11–14 read
		// a player balance. Type 10 always counts as 0, so it passes only when Num is 0 or less.
		if (targetItem.type == 1 || targetItem.type == 2 || targetItem.type == 3 || targetItem.type == 4 || targetItem.type == 5)
		{
			num = GameData.Instance.playerInfo.GetItemNum(targetItem.ItemID);
		}
		else if (targetItem.type == 8)
		{
			num = GameData.Instance.playerInfo.Gold;
		}
		else if (targetItem.type == 9)
		{
			num = GameData.Instance.playerInfo.Diamond;
		}
		else if (targetItem.type == 10)
		{
			num = 0.0;
		}
		else if (targetItem.type == 11)
		{
			num = GameData.Instance.playerInfo.arenaToken;
		}
		else if (targetItem.type == 12)
		{
			num = GameData.Instance.playerInfo.damageToken;
		}
		else if (targetItem.type == 13)
		{
			num = GameData.Instance.playerInfo.Energy;
		}
		else if (targetItem.type == 14)
		{
			num = GameData.Instance.playerInfo.runeMana;
		}
		else
		{
			num = GameData.Instance.playerInfo.GetItemNum(targetItem.ItemID);
		}
		// Equal amounts count as enough, e.g. 5 held and 5 required shows green and returns true.
		if (targetItem.Num <= num)
		{
			exchangeItemCountLabel.text = "[00ff00]" + HelperTools.TranslateDoubleToGString(num) + "/" + HelperTools.TranslateDoubleToGString(targetItem.Num) + "[-]";
			if (notGetMaskObj != null)
			{
				notGetMaskObj.SetActive(false);
			}
			return true;
		}
		exchangeItemCountLabel.text = "[FF0000]" + HelperTools.TranslateDoubleToGString(num) + "/" + HelperTools.TranslateDoubleToGString(targetItem.Num) + "[-]";
		if (notGetMaskObj != null)
		{
			notGetMaskObj.SetActive(true);
		}
		return false;
	}
}
