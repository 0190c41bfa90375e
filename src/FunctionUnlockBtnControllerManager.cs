using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The main screen's function buttons that wait for a function to unlock
/// (GameData.functionUnlock). Refresh shows each button once its function is unlocked; a button
/// that has a lock mark stays on show and carries the mark while locked instead.
/// </summary>
public class FunctionUnlockBtnControllerManager : MonoBehaviour
{
	[Serializable]
	public class FunctionUnlockBtnController
	{
		public int functionID;
		public GameObject btn;
		public GameObject lockMark;
	}

	public List<FunctionUnlockBtnController> btnControllerList = new List<FunctionUnlockBtnController>();

	public void Refresh()
	{
		for (int i = 0; i < btnControllerList.Count; i++)
		{
			FunctionUnlockBtnController controller = btnControllerList[i];
			bool isUnlocked = GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(controller.functionID);

			if (controller.lockMark != null)
			{
				controller.btn.SetActive(true);
				controller.lockMark.SetActive(!isUnlocked);
			}
			else
			{
				controller.btn.SetActive(isUnlocked);
			}
		}
	}
}
