/*
 * Plays the label's attached animation and sets its text, either a formatted number or a ready
 * string.
 */
using UnityEngine;

public class BattleSimulationSingleRetinueDamageLabel : MonoBehaviour
{
	public UILabel damageLabel;

	public void ApplyInfo(long damage)
	{
		GetComponent<Animation>().Play();
		damageLabel.text = HelperTools.TranslateLongToGString(damage);
	}

	public void ApplyInfo(string inputString)
	{
		GetComponent<Animation>().Play();
		damageLabel.text = inputString;
	}
}
