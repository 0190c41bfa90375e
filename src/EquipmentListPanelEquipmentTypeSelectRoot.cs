/*
 * Drives a strip of type tabs over a sliding window of weapon or retinue types.
 * RecentFirstWeaponType is the type in the first visible tab, and the arrows move that window by
 * one. A tab click sets RecentOperatingWeaponType to the window start plus the tab index. That
 * redraws the check marks and reloads the retinue or equipment list filtered to that type. Init
 * resets both values to 0.
 */
using UnityEngine;
using System.Linq;

public class EquipmentListPanelEquipmentTypeSelectRoot : MonoBehaviour
{
	public EquipmentListPanel theEquipmentListPanel;
	public RetinueListPanel theRetinueListPanel;
	
	public bool isRetinue;
	
	private int recentFirstWeaponType;
	private int recentOperatingWeaponType;
	
	public UILabel[] showingFourWeaponTypeLabels;
	public GameObject[] checkSprites;
	
	/// <summary>
	/// The setter clamps the window start to 0..1 for retinues or 0..7 for equipment. For
	/// equipment, 9 becomes 7 and -1 becomes 0. The labels are then redrawn, so arrow clicks at
	/// either end just redraw the same window.
	/// </summary>
	public int RecentFirstWeaponType
	{
		get
		{
			return this.recentFirstWeaponType;
		}
		set
		{
			this.recentFirstWeaponType = value;
			if(this.isRetinue)
			{
				this.recentFirstWeaponType = Mathf.Min(this.recentFirstWeaponType,1);
			}
			else
			{
				this.recentFirstWeaponType = Mathf.Min(this.recentFirstWeaponType,7);
			}
			this.recentFirstWeaponType = Mathf.Max(this.recentFirstWeaponType,0);
			this.ApplyRecentFirstWeaponType();
		}
	}
	
	/// <summary>
	/// Not clamped. The log runs before the assignment, so it records the previous value. Every set
	/// reloads the list panel.
	/// </summary>
	public int RecentOperatingWeaponType
	{
		get
		{
			return this.recentOperatingWeaponType;
		}
		set
		{
			Debug.Log("recentOperatingWeaponType SET "+this.recentOperatingWeaponType.ToString());
			this.recentOperatingWeaponType = value;
			this.ApplyRecentOperatingWeaponType();
		}
	}
	
	/// <summary>
	/// The window start is set first, so the operating type that follows is drawn against an
	/// up-to-date window. Setting the operating type triggers a list reload with type 0.
	/// </summary>
	public void Init()
	{
		this.RecentFirstWeaponType = 0;
		this.RecentOperatingWeaponType = 0;
	}
	
	public void OnLeftArrowClicked()
	{
		this.RecentFirstWeaponType --;
	}
	
	public void OnRightArrowClicked()
	{
		this.RecentFirstWeaponType ++;
	}
	
	/// <summary>
	/// btnNo is the tab slot, 0 to 3 from the wrappers below. With the window starting at 2, slot 3
	/// selects type 5.
	/// </summary>
	public void OnTabBtnClicked(int btnNo)
	{
		int weaponTypeToFilter = this.RecentFirstWeaponType + btnNo;
		Debug.LogError("weaponTypeToFilter = "+weaponTypeToFilter.ToString());
		this.RecentOperatingWeaponType = weaponTypeToFilter;
	}
	
	public void OnTabBtn1Clicked()
	{
		this.OnTabBtnClicked(0);
	}
	public void OnTabBtn2Clicked()
	{
		this.OnTabBtnClicked(1);
	}
	public void OnTabBtn3Clicked()
	{
		this.OnTabBtnClicked(2);
	}
	public void OnTabBtn4Clicked()
	{
		this.OnTabBtnClicked(3);
	}
	
	/// <summary>
	/// Each label shows the type window start + i. A check mark is lit only on the slot whose type
	/// equals the operating type, so none is lit when the selection has scrolled out of the window.
	/// checkSprites must be at least as long as the label array.
	/// </summary>
	void ApplyRecentFirstWeaponType()
	{
		for(int i=0;i<this.showingFourWeaponTypeLabels.Length;i++)
		{
			if(isRetinue)
			{
				this.showingFourWeaponTypeLabels[i].text = HelperTools.GetRetinueTypeName(this.RecentFirstWeaponType + i);
			}
			else
			{
				this.showingFourWeaponTypeLabels[i].text = HelperTools.GetEquipmentTypeName(this.RecentFirstWeaponType + i);
			}
		}
		for(int i=0;i<this.showingFourWeaponTypeLabels.Length;i++)
		{
			this.checkSprites[i].SetActive(this.RecentFirstWeaponType + i == this.RecentOperatingWeaponType);
		}
	}
	
	/// <summary>
	/// Redraws the check marks and then reloads the matching list panel. For equipment, it passes
	/// the panel's own cached enchant and alchemy flags back in, so the panel's current mode is
	/// kept.
	/// </summary>
	void ApplyRecentOperatingWeaponType()
	{
		Debug.LogWarning("RecentFirstWeaponType = "+this.RecentFirstWeaponType.ToString());
		Debug.LogWarning("RecentOperatingWeaponType = "+this.RecentOperatingWeaponType.ToString());
		
		for(int i=0;i<this.showingFourWeaponTypeLabels.Length;i++)
		{
			this.checkSprites[i].SetActive(this.RecentFirstWeaponType + i == this.RecentOperatingWeaponType);
		}
		
		if(this.isRetinue)
		{
			this.theRetinueListPanel.ApplyInfoImple(null,this.RecentOperatingWeaponType,false);
		}
		else
		{
			this.theEquipmentListPanel.ApplyInfo(null,this.RecentOperatingWeaponType,
				this.theEquipmentListPanel.forEnchantPanelCache,this.theEquipmentListPanel.forAlchemyPanelCache);
		}
	}
}
