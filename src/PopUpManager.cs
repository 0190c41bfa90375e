using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps which pop-ups of the main scene are open: each registers when it opens and deregisters
/// when it has closed. A pop-up opened twice counts twice.
/// </summary>
public class PopUpManager : MonoBehaviour
{
	public enum PopUpType
	{
		GetItemPanel,
		TipsDetailInfo,
		TipsHowToGet,
		EquipmentInfoPopUp,
		RetinueInfoPopUp,
		SmallLevelDetail,
		VIPHoneyTrap,
	}

	private List<PopUpType> openPopUpList = new List<PopUpType>();

	public void RegisterPopUpPanel(PopUpType type)
	{
		openPopUpList.Add(type);
	}

	public void DeregisterPopUpPanel(PopUpType type)
	{
		openPopUpList.Remove(type);
	}
}
