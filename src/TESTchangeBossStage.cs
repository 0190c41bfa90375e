/*
 * Switches BattleManager to targetBattleAreaType when clicked, or once each time toChange is set
 * in the Inspector.
 */
using UnityEngine;

public class TESTchangeBossStage : MonoBehaviour
{
   public bool toChange;
	public BattleAreaType targetBattleAreaType;

	void Update()
	{
		if (toChange)
		{
			toChange = false;
			BattleManager.Instance.ChangeBattleAreaType(targetBattleAreaType);
		}
		

	}

	void OnClick()
	{
		ChangeImpl();
	}

	private void ChangeImpl()
	{
		BattleManager.Instance.ChangeBattleAreaType(targetBattleAreaType);
	}
}
