using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Another player's followers or equipment, shown over the friends or guild screen. One prefab
/// lists followers, the other equipment; the flag given to ApplyInfo says which.
/// </summary>
public class FriendInfoPanel : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel battlePowerLabel;
    public GeneralItemPropRoot thePropRoot;

    public void ApplyInfo(C_PlayerDetail inputDetail, bool showRetinue)
    {
        nameLabel.text = inputDetail.name;
        levelLabel.text = inputDetail.level.ToString();
        battlePowerLabel.text = HelperTools.TranslateDoubleToGString(inputDetail.battlePower);

        List<C_Item> itemList = new List<C_Item>();
        if (showRetinue)
        {
            for (int i = 0; i < inputDetail.retinues.Count; i++)
            {
                C_Item item = new C_Item(inputDetail.retinues[i].ItemID, 1);
                item.type = (int)ITEM_TYPE.RETINUEON;
                itemList.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < inputDetail.weapons.Count; i++)
            {
                C_Item item = new C_Item(inputDetail.weapons[i].ItemID, 1);
                item.type = (int)ITEM_TYPE.WEAPONON;
                itemList.Add(item);
            }
        }
        thePropRoot.ApplyInfo(itemList);
    }

    public void OnCloseBtnClicked()
    {
        gameObject.SetActive(false);
    }
}
