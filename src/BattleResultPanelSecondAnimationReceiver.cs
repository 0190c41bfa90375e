/*
 * Passes the end of the second result animation on to the panel, which then lets Hide close it.
 */
using UnityEngine;

public class BattleResultPanelSecondAnimationReceiver : MonoBehaviour
{
	public BattleResultPanel theBattleResultPanel;

	public void OnAnimationFinished()
	{
		theBattleResultPanel.OnSecondAnimationFinished();
	}
}
