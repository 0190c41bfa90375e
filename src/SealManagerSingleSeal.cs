/*
 * Each drag step weakens the active seal by the drag distance times effectFactor: 20 units gives
 * 10.
 */
using UnityEngine;

/// <summary>
/// 单个印的类,用于表现
/// </summary>
public class SealManagerSingleSeal : MonoBehaviour
{
	bool isPressed;

	public float effectFactor=0.5f;

	/// <summary>
	/// 挪动过后会应用伤害
	/// </summary>
	public void OnDrag(Vector2 delta)
	{
		BattleManager.Instance.theSealManager.openSeal(delta.magnitude*effectFactor);
	}
}
