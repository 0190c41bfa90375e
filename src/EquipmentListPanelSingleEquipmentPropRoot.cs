/*
 * Scrolling list of equipment tiles built from EquipmentListPanelItemPropData. ApplyInfo loads the
 * data into the base class and creates one prop per entry. The two lookups find the tile for an
 * owned weapon ID or a fragment ID, scroll it into view after a short delay, and return its
 * transform.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class EquipmentListPanelSingleEquipmentPropRoot : ImprovedUICustomPropRoot
{
	public UIScrollView theScrollView;
	
	
	public override void Update()
	{
		base.Update();
	}
	
	
	public void ApplyInfo(List<EquipmentListPanelItemPropData> inputEquimentListPanelPropDataList)
	{
		// Copies into the base class's ImprovedUICustomPropData array and resets the scroll
		// position before the props are created.
		this.propDataArray = new ImprovedUICustomPropData[inputEquimentListPanelPropDataList.Count];
		for(int i=0;i<this.propDataArray.Length;i++)
		{
			this.propDataArray[i] = inputEquimentListPanelPropDataList[i];
		}
		this.theScrollView.ResetPosition();
		
		this.CreateProp(inputEquimentListPanelPropDataList.Count);
	}
	
	public override void OnPropClicked (string clickedBtnName, ImprovedUICustomProp clickedProp)
	{
		
	}
	
	protected override void AfterCreateCustomProp ()
	{
		
	}
	
	/// <summary>
	/// Returns the first owned weapon whose ItemID matches. showNum grows on every pass, so it
	/// equals the match's index, and the list then scrolls by index × 170, so index 3 moves 510
	/// units. When nothing matches, the first prop's transform is returned with no scroll.
	/// </summary>
	public Transform GetTransformForEquipmentID(int inputEquipmentID)
	{
		int showNum = 0;
		for(int i=0;i<this.propDataArray.Length;i++)
		{
			if(((EquipmentListPanelItemPropData)this.propDataArray[i]).targetWeapon != null &&
				((EquipmentListPanelItemPropData)this.propDataArray[i]).targetWeapon.ItemID == inputEquipmentID)
			{
				if(showNum > 0)
				{
					StartCoroutine(DelayedSpringUp(showNum));
				}
				return propObejctArray[i].transform;
			}
			showNum++;
		}
		return propObejctArray[0].transform;
	}
	
	/// <summary>
	/// Same search as above, but it matches only fragment entries by crackID.
	/// </summary>
	public Transform GetTransformForEquipmentCrackID(int inputEquipmentCrackID)
	{
		
		int showNum = 0;
		for(int i=0;i<this.propDataArray.Length;i++)
		{
			if(((EquipmentListPanelItemPropData)this.propDataArray[i]).targetWeapon == null &&
				((EquipmentListPanelItemPropData)this.propDataArray[i]).crackID == inputEquipmentCrackID)
			{
				if(showNum > 0)
				{
					StartCoroutine(DelayedSpringUp(showNum));
				}
				return propObejctArray[i].transform;
			}
			showNum++;
		}
		return propObejctArray[0].transform;
	}
	
	/// <summary>
	/// Waits 0.1 seconds, moves the view by num × 170 vertically, then clamps it back within the
	/// content bounds.
	/// </summary>
	System.Collections.IEnumerator DelayedSpringUp(int num)
	{
		yield return new WaitForSeconds(0.1f);
		theScrollView.MoveRelative (new Vector3(0,num * 170,0));
		theScrollView.RestrictWithinBounds(true);
	}
	
}
