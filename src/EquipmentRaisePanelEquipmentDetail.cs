/*
 * Fills one side of the raise panel's before/after comparison for the given weapon, showing its
 * icon, rank-prefixed name, stars from raise, level, and the attribute text of BattleLogic's
 * single-equipment bonus.
 */
using UnityEngine;

public class EquipmentRaisePanelEquipmentDetail : MonoBehaviour 
{
	public GeneralEquipment theGeneralEquipment;
	public UILabel equipmentNameLabel;
	public EquipmentStarRoot theStarRoot;
	public UILabel equipmentLevelLabel;
	public UILabel equimentAttributeLabel;

	public void ApplyInfo(C_Weapon targetWeapon)
	{
		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);
		theGeneralEquipment.ApplyInfo(targetWeapon);
		equipmentNameLabel.text = HelperTools.AssembleEquimentName(targetWeapon.rank, ec.name);
		theStarRoot.SetStarNum(targetWeapon.raise);
		equipmentLevelLabel.text = targetWeapon.LV.ToString();
		BonusBattleInfo bonus = BattleLogic.CalculateSingleEquipmentBonus(targetWeapon);
		equimentAttributeLabel.text = bonus.GetChineseString();
	}
}
