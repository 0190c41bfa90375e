/*
 * Drives a three-card horizontal swipe that chooses which equipment the strengthen panel shows.
 * The dragged card moves together with its left and right siblings. Past 10 units from center, the
 * sibling on the side being revealed is activated. On release past 30 units, the cards spring one
 * slot over and the revealed sibling becomes the panel's draggable card. A static field records
 * the card being dragged. Colliders stay disabled from release until the spring's finish callback
 * re-enables them, recenters the new card and reapplies the panel info.
 */
using UnityEngine;

public class EquipmentStrengthenPanelDraggableEquipment : MonoBehaviour { //DDE

	/// <summary>
	/// These are offsets from center in local x: 10 decides which sibling is visible, 30 decides
	/// whether a release switches cards, and 700 is the distance between card slots.
	/// </summary>
	private const float startToShowLeftOrRight = 10f;
	private const float changeToLeftOrRightThreshold = 30f;
	private const float dragMaximumValue = 100f;

	private const float siblingStartPositionX = 700;

	private const float springStrength = 20;

	public EquipmentStrengthenPanelDraggableEquipment leftChangableEquipment;

	public EquipmentStrengthenPanelDraggableEquipment rightChangableEquipment;

	public UILabel equipmentNameLabel;

	public GeneralEquipment theGeneralEquipment;
		
	//------------------------------------------------------------------------------------------------

	public enum ChangeToType
	{
		Left, Right, ApparentlyMiddle
	}
	
	/// <summary>
	/// Assign through the property rather than this field, because only the property shows or hides
	/// the siblings.
	/// </summary>
	public ChangeToType _recentChangeToType = ChangeToType.ApparentlyMiddle;
	
	public ChangeToType RecentChangeToType 
	{
		get
		{
			return _recentChangeToType;
		}
		set
		{
			// Siblings are toggled only when the type actually changes, so repeated drag frames on
			// the same side do no extra work.
			if(_recentChangeToType != value)
			{
				_recentChangeToType = value;
				ApplyRecentChangeToType(_recentChangeToType);
			}
		}
	}

	//------------------------------------------------------------------------------------------------

	public static EquipmentStrengthenPanelDraggableEquipment operatingDraggableEquipment;

	private C_Weapon operatingEquipment;


	//------------------------------------------------------------------------------------------------

	public void ApplyInfo(C_Weapon targetEquipment)
	{
		// Siblings are filled with ApplyInfoImpl rather than ApplyInfo, so they get their
		// neighbouring weapons without filling their own siblings in turn. With no equipped
		// weapons, the siblings keep whatever they showed before.
		ApplyInfoImpl(targetEquipment);

		if(GameData.Instance.playerInfo.equippedWeaponList.Count > 0)
		{
			leftChangableEquipment.ApplyInfoImpl(HelperTools.GetLeftWeaponOfTargetWeaponType(targetEquipment.equipmentType));
			rightChangableEquipment.ApplyInfoImpl(HelperTools.GetRightWeaponOfTargetWeaponType(targetEquipment.equipmentType));
		}
	}

	public void ApplyInfoImpl(C_Weapon targetEquipment)
	{
		operatingEquipment = targetEquipment;

		EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(targetEquipment.ItemID);
	
		equipmentNameLabel.text = HelperTools.AssembleEquimentName(targetEquipment.rank, config.name);

		theGeneralEquipment.ApplyInfo(targetEquipment);
	}

	//------------------------------------------------------------------------------------------------
	// Drag

	public void OnDragStart()
	{
		// The static must be set first, because UpdateRecentChangeToTypeFormLocalPosition writes
		// the type through operatingDraggableEquipment rather than through this.
		operatingDraggableEquipment = this;
		UIMain.Instance.theEquipmentStrengthenPanel.theDraggableEquipment = this;

		// Resetting to middle hides both siblings, so a following change to Left or Right is a
		// real change and fires the setter.
		operatingDraggableEquipment.RecentChangeToType = ChangeToType.ApparentlyMiddle;

		UpdateRecentChangeToTypeFormLocalPosition();

		Vector3 componentPosition = this.transform.localPosition;

		SpringPanel sp;
		// Any spring still running on a sibling is stopped so it does not fight the snap to the
		// ±700 slots below.
		sp = leftChangableEquipment.GetComponent<SpringPanel>();
		if(sp != null)
		{
			sp.enabled = false;
		}

		sp = rightChangableEquipment.GetComponent<SpringPanel>();
		if(sp != null)
		{
			sp.enabled = false;
		}

		leftChangableEquipment.transform.localPosition = new Vector3(-siblingStartPositionX, componentPosition.y, 0);
		rightChangableEquipment.transform.localPosition = new Vector3(siblingStartPositionX, componentPosition.y, 0);
	}

	public void OnDragEnd()
	{
		Debug.LogWarning("OnDragEnd called");

		DisableAllColliderBox();

		Vector3 componentPosition = this.transform.localPosition;
		
		// For example, a release at x = -45 is below -30. This card springs to -700, the right
		// sibling springs to 0 and becomes the new card, and the left sibling is parked at -1400.
		if(base.transform.localPosition.x < -changeToLeftOrRightThreshold)
		{
			SpringPosition.Begin(this.gameObject, new Vector3(-siblingStartPositionX, componentPosition.y, componentPosition.z), springStrength);
			
			leftChangableEquipment.transform.localPosition = new Vector3(-siblingStartPositionX * 2, componentPosition.y, componentPosition.z);
			
			SpringPosition sp = SpringPosition.Begin(rightChangableEquipment.gameObject, new Vector3(0, componentPosition.y, componentPosition.z), springStrength);
			// Only the card heading to 0 gets OnSpringToTarget, so the finish work runs once per
			// release.
			newOperatingEDDE = rightChangableEquipment;
			sp.onFinished = OnSpringToTarget;
		}
		else if(base.transform.localPosition.x > changeToLeftOrRightThreshold)
		{
			SpringPosition.Begin(this.gameObject, new Vector3(siblingStartPositionX, componentPosition.y, componentPosition.z), springStrength);
			
			SpringPosition sp = SpringPosition.Begin(leftChangableEquipment.gameObject, new Vector3(0, componentPosition.y, componentPosition.z), springStrength);
			newOperatingEDDE = leftChangableEquipment;
			sp.onFinished = OnSpringToTarget;

			rightChangableEquipment.transform.localPosition = new Vector3(siblingStartPositionX * 2, componentPosition.y, componentPosition.z);
		}	
		else
		{
			// A short drag springs this card back to center. Active siblings spring back to their
			// slots, while hidden siblings are simply placed there.
			SpringPosition sp = SpringPosition.Begin(this.gameObject, new Vector3(0, componentPosition.y, componentPosition.z), springStrength);
			newOperatingEDDE = this;
			sp.onFinished = OnSpringToTarget;

			if(leftChangableEquipment.gameObject.activeSelf == true)
			{
				SpringPosition.Begin(leftChangableEquipment.gameObject, new Vector3(-siblingStartPositionX, componentPosition.y, componentPosition.z), springStrength);
			}
			else
			{
				leftChangableEquipment.transform.localPosition = new Vector3(-siblingStartPositionX, componentPosition.y, componentPosition.z);
			}

			if(rightChangableEquipment.gameObject.activeSelf == true)
			{
				SpringPosition.Begin(rightChangableEquipment.gameObject, new Vector3(siblingStartPositionX, componentPosition.y, componentPosition.z), springStrength);

			}
			else
			{
				rightChangableEquipment.transform.localPosition = new Vector3(siblingStartPositionX, componentPosition.y, componentPosition.z);
			}
		}
	}

	private void DisableAllColliderBox()
	{
		this.GetComponent<BoxCollider>().enabled = false;
		leftChangableEquipment.GetComponent<BoxCollider>().enabled = false;
		rightChangableEquipment.GetComponent<BoxCollider>().enabled = false;
	}

	private void EnableAllColliderBox()
	{
		this.GetComponent<BoxCollider>().enabled = true;
		leftChangableEquipment.GetComponent<BoxCollider>().enabled = true;
		rightChangableEquipment.GetComponent<BoxCollider>().enabled = true;
	}

	private void OnSpringToTarget()
	{
		EnableAllColliderBox();

		// newOperatingEDDE was chosen in OnDragEnd. It becomes the panel's draggable card, and its
		// x is set to exactly 0 so the next drag starts from center.
		UIMain.Instance.theEquipmentStrengthenPanel.theDraggableEquipment = newOperatingEDDE;

		Vector3 temp = UIMain.Instance.theEquipmentStrengthenPanel.theDraggableEquipment.transform.localPosition;
		UIMain.Instance.theEquipmentStrengthenPanel.theDraggableEquipment.transform.localPosition = new Vector3(0, temp.y, temp.z);

		UIMain.Instance.theEquipmentStrengthenPanel.ApplyInfo(newOperatingEDDE.operatingEquipment);

		if(UIMain.Instance.theEquipmentDetailPanel != null)
		{
			UIMain.Instance.theEquipmentDetailPanel.UpdateRecentOperatingEquipmentCache(newOperatingEDDE.operatingEquipment);
		}
	}

	/// <summary>
	/// Holds the card that becomes current once the release spring finishes; OnDragEnd sets it and
	/// OnSpringToTarget reads it.
	/// </summary>
	private EquipmentStrengthenPanelDraggableEquipment newOperatingEDDE;

	//------------------------------------------------------------------------------------------------

	public void OnDrag(Vector2 delta)
	{
		// All three cards move by the same x delta, so their 700-unit spacing holds during the
		// drag; y is left untouched.
		transform.localPosition += new Vector3(delta.x, 0, 0);
		
		leftChangableEquipment.transform.localPosition += new Vector3(delta.x, 0, 0);
		rightChangableEquipment.transform.localPosition += new Vector3(delta.x, 0, 0);
		
		UpdateRecentChangeToTypeFormLocalPosition();
	}

	//------------------------------------------------------------------------------------------------

	private void UpdateRecentChangeToTypeFormLocalPosition()
	{
		Vector3 tempPosition = this.transform.localPosition;
		
		// Dragging left (x below -10) reveals the right sibling, and dragging right reveals the
		// left one; within ±10 both stay hidden.
		if(tempPosition.x < -startToShowLeftOrRight)
		{
			operatingDraggableEquipment.RecentChangeToType = ChangeToType.Right;
		}
		else if(this.transform.localPosition.x > startToShowLeftOrRight)
		{
			operatingDraggableEquipment.RecentChangeToType = ChangeToType.Left;
		}
		else
		{
			operatingDraggableEquipment.RecentChangeToType = ChangeToType.ApparentlyMiddle;
		}

	}

	public void ApplyRecentChangeToType(ChangeToType recentChangeToType)
	{
		// At most one sibling is active at a time, and ApparentlyMiddle hides both.
		leftChangableEquipment.gameObject.SetActive(recentChangeToType == ChangeToType.Left);
		rightChangableEquipment.gameObject.SetActive(recentChangeToType == ChangeToType.Right);
	}

}
