/*
 * Fills one row from the buff's config and its live BuffInfo: icon, name, remaining time and
 * value.
 */
using UnityEngine;

public class BuffDebuffDisplayProp : UICustomProp
{
	public UISprite buffDebuffIcon;
	public UILabel buffNameLabel;
	public UILabel restTimeLabel;
	public UILabel buffValueLabel;
	
	public void ApplyInfo(BuffInfo inputBuffInfo)
	{
		MonsterConfigManager.BuffConfig buffConfig = MonsterConfigManager.GetBuffConfig(inputBuffInfo.buffID);
		
		buffDebuffIcon.spriteName = buffConfig.buffIcon;
		buffNameLabel.text = buffConfig.buffName;
		
		if(inputBuffInfo.buffTillTime - GameTimeManager.instance.Local_MS > 0)
		{
			// Adding 1 after dividing by 1000 makes any remaining time under a second show as at
			// least 1s. Entries with no time left show N/A.
			restTimeLabel.text = ((inputBuffInfo.buffTillTime - GameTimeManager.instance.Local_MS) / 1000 + 1).ToString() + "s";
		}
		else
		{
			restTimeLabel.text = "N/A";
		}
		
		buffValueLabel.text = inputBuffInfo.GetBuffValue().ToString();
	}
}
