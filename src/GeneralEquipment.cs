/*
 * Fills one equipment display widget from a weapon record, looking up the equipment config by item
 * ID and the rank config by rank. ApplyInfo sets the icon and rarity frame and shows a glow effect
 * for ranks whose rarity color ID is above 8. It also updates the optional decompose value,
 * enhancement text, star count and aptitude mark, skipping any of those widgets left unassigned.
 * The same widget can be filled again for another weapon, so the glow and decompose parts are
 * turned off as well as on.
 */
using UnityEngine;

/// <summary>
/// 名称：通用装备组件
/// 功能：
/// 1. 展示装备各种信息：icon、稀少度等级、稀少度显示、强化数值、回忆显示、星级显示
/// </summary>
public class GeneralEquipment : MonoBehaviour 
{
    public UISprite equipmentIconSprite; //装备ICON

    public UISprite equipmentRaritySprite;//装备稀少度 例如：红蓝绿白

    public UILabel ENNumLabel; //装备分解枚举值

    public GameObject ENMark;//装备分解mark

    public UILabel rankPlusValueLabel;//装备强化数值

    public UISprite apptitudeMark;//装备回忆

    /// <summary>
    /// Created from the template held by GameMain the first time a high-rarity weapon is shown,
    /// then kept and reused by later ApplyInfo calls.
    /// </summary>
    GameObject shinningEffect;

    public EquipmentStarRoot theStarRoot;//装备星级

    /// <summary>
    /// 把inputWeapon转换为装备显示，该接口外部调用
    /// </summary>
    /// <param name="inputWeapon">需要显示装备信息</param>
    public void ApplyInfo(C_Weapon inputWeapon)
    {
        //获得该装备配置信息
        EquipmentConfigManger.EquipmentConfig theConfig =
            EquipmentConfigManger.GetEquipmentConfig(inputWeapon.ItemID);

        //设置icon
        equipmentIconSprite.spriteName = theConfig.ID.ToString();

        //设置该装备的品质标识
        equipmentRaritySprite.spriteName =
            HelperTools.GetEquipmentRaritySpriteName(inputWeapon.rank);

        if (EquipmentConfigManger.GetEquipmentRankConfig(
            inputWeapon.rank).rarityColorID > 8)
        {
            //稀有度颜色高于8的装备，则玩特效
            if (shinningEffect == null)
            {//如果是第一次使用，就拷贝一份资源到该物品上
                // The copy sits under the rarity sprite's parent at the same local position and
                // one depth above it. It is sized with integer math to 78/90 of the sprite's width
                // and 112/120 of its height, so a 90 by 120 sprite gives 78 by 112.
                shinningEffect = GameObject.Instantiate(
                    GameMain.instance.GetComponent<UpdateRarityShinningEffect>()
                        .shinningEffectGO) as GameObject;

                shinningEffect.transform.parent = equipmentRaritySprite.transform.parent;
                
                shinningEffect.transform.localPosition = equipmentRaritySprite.transform.localPosition;
                shinningEffect.transform.localScale = Vector3.one;

                UISprite u = shinningEffect.GetComponent<UISprite>();
                UISprite raritySprite = equipmentRaritySprite.GetComponent<UISprite>();

                u.depth = raritySprite.depth + 1;
                u.width = raritySprite.width * 78 / 90;
                u.height = raritySprite.height * 112 / 120;
            }
            else
            {//否则直接激活该物体
                shinningEffect.SetActive(true);
            }
            HelperTools.SetShinningEffectColor(shinningEffect,
                EquipmentConfigManger.GetEquipmentRankConfig(
                inputWeapon.rank).rarityColorID);
        }
        else
        {
            // Hides a glow left over from an earlier, higher-rarity weapon shown in this widget.
            if (shinningEffect != null)
                shinningEffect.SetActive(false);
        }

        //指定装备的分解值应而显示
        if (theConfig.ENnum > 0)
        {
            if (ENNumLabel != null)
            {
                ENNumLabel.text = theConfig.ENnum.ToString();
            }
            if (ENMark != null)
            {
                ENMark.SetActive(true);
            }
        }
        else
        {
            if (ENNumLabel != null)
            {
                // Cleared so a previous weapon's decompose value does not stay visible.
                ENNumLabel.text = string.Empty;
            }
            if (ENMark != null)
            {
                ENMark.SetActive(false);
            }
        }

        //指定装备的强化数值
        if (rankPlusValueLabel != null)
        {
            // Only the rank is passed here; the name argument is left empty.
            rankPlusValueLabel.text =
                    HelperTools.AssembleEquimentName(
                                            inputWeapon.rank,
                                            string.Empty);
        }

        //设置装备星级
        if (theStarRoot != null)
        {
            theStarRoot.SetStarNum(inputWeapon.raise);
        }

        if (apptitudeMark != null)
        {
            HelperTools.SetApptitudeMarkSprite(
                apptitudeMark, 
                theConfig );
        }
    }
}
