/*
 * Runs a three-card swipe carousel on the equipment detail panel, with this card in the centre and
 * left and right neighbour cards beside it. OnDragStart sets this card as the shared static
 * operating card and places the neighbours at plus or minus 700. OnDrag moves all three cards
 * together by the drag's x delta. The centre card's x position decides which neighbour is visible.
 * OnDragEnd picks the card to settle on and springs the cards into place, and OnSpringToTarget
 * re-centres that card and rebuilds the detail panel from its weapon. Every drag handler does
 * nothing while the panel's showChangeEquipmentbtnCache is false.
 */
using UnityEngine;

public class EquipmentDetailDraggableEquipment : MonoBehaviour
{
    /// <summary>
    /// Distances are in local x units. Past 10 from centre a neighbour becomes visible, past 30 a
    /// release commits the switch, and neighbours rest 700 away. A strength of 20 is passed to
    /// every SpringPosition.
    /// </summary>
    const float startToShowLeftOrRight = 10;
    const float changeToLeftOrRightThreshold = 30;
    const float dragMaximumValue = 100;
    const float siblingStartPositionX = 700;
    const float springStrength = 20;
	public enum ChangeToType
	{
		Left,
		Right,
		ApparentlyMiddle
	}
	
	/// <summary>
	/// Assigning this field directly skips ApplyRecentChangeToType; only the property setter
	/// toggles the neighbours.
	/// </summary>
	public ChangeToType _recentChangeToType = ChangeToType.ApparentlyMiddle;
	public ChangeToType RecentChangeToType
	{
		// ApplyRecentChangeToType runs only when the value actually changes, so repeated OnDrag
		// calls on the same side do not re-toggle the neighbours.
		set 
		{
			if (_recentChangeToType != value)
			{
				_recentChangeToType = value;
				ApplyRecentChangeToType(_recentChangeToType);
			}
		}
		
		get
		{
			return _recentChangeToType;
		}
	}
	
	public EquipmentDetailDraggableEquipment leftChangableEquipment;
	public EquipmentDetailDraggableEquipment rightChangableEquipment;
	public UILabel equipmentNameLabel;
	public GeneralEquipment theGeneralEquipment;
    /// <summary>
    /// Set in OnDragStart before UpdateRecentChangeToTypeFormLocalPosition runs, because that
    /// method writes through this reference.
    /// </summary>
    public static EquipmentDetailDraggableEquipment operatingDraggableEquipment;
    /// <summary>
    /// Weapon this card displays; OnSpringToTarget reads it from the settled card to rebuild the
    /// panel.
    /// </summary>
    C_Weapon operatingEquipment;
    /// <summary>
    /// Card that will end up centred, chosen in OnDragEnd and consumed in OnSpringToTarget.
    /// </summary>
    EquipmentDetailDraggableEquipment newOperatingEDDE;
    /// <summary>
    /// Fills this card and, only when the player has at least one equipped weapon, fills the
    /// neighbours with the weapons to the left and right of this weapon's type.
    /// </summary>
    public void ApplyInfo(C_Weapon targetEquipment)
    {
        ApplyInfoImpl(targetEquipment);
        if (GameData.Instance.playerInfo.equippedWeaponList.Count > 0)
        {
            leftChangableEquipment.ApplyInfoImpl(HelperTools.GetLeftWeaponOfTargetWeaponType(targetEquipment.equipmentType));
            rightChangableEquipment.ApplyInfoImpl( HelperTools.GetRightWeaponOfTargetWeaponType(targetEquipment.equipmentType));
        }
    }

	/// <summary>
	/// Fills only this card: it caches the weapon, builds the name label from rank and config name,
	/// and passes the weapon to the general equipment view.
	/// </summary>
	public void ApplyInfoImpl(C_Weapon targetEquipment)
	{
        operatingEquipment = targetEquipment;
		EquipmentConfigManger.EquipmentConfig ec = EquipmentConfigManger.GetEquipmentConfig(targetEquipment.ItemID);
		equipmentNameLabel.text = HelperTools.AssembleEquimentName(targetEquipment.rank, ec.name);
		theGeneralEquipment.ApplyInfo(targetEquipment);
	}

    public void OnDragStart()
    {
        if (UIMain.Instance.theEquipmentDetailPanel.showChangeEquipmentbtnCache == false)
        {
            return;
        }
        Debug.LogWarning("OnDragStart called");
        // Must precede the visibility update below, which acts on this static reference.
        operatingDraggableEquipment = this;

        UIMain.Instance.theEquipmentDetailPanel.theDraggableEquipment = this;
        UpdateRecentChangeToTypeFormLocalPosition();
        Vector3 originalCenterPos = this.transform.localPosition;
        // Neighbour SpringPanel components, when present, are turned off before the neighbours are
        // placed by hand.
        SpringPanel leftSP = leftChangableEquipment.GetComponent<SpringPanel>();
        if (leftSP != null)
        {
            leftSP.enabled = false;
        }
        SpringPanel rightSP = rightChangableEquipment.GetComponent<SpringPanel>();
        if (rightSP != null)
        {
            rightSP.enabled = false;
        }

        // Neighbours start 700 to each side at the centre's height, so OnDrag can shift all three
        // by the same delta and keep that spacing.
        leftChangableEquipment.transform.localPosition = new Vector3(-siblingStartPositionX, originalCenterPos.y, 0);
        rightChangableEquipment.transform.localPosition = new Vector3(siblingStartPositionX, originalCenterPos.y, 0);

    }

    public void OnDragEnd()
    {
        if (UIMain.Instance.theEquipmentDetailPanel.showChangeEquipmentbtnCache == false)
        {
            return;
        }
        // Colliders stay off while the cards spring, so no new drag can start mid-animation;
        // OnSpringToTarget turns them back on.
        DisableAllColliderBox();
        Vector3 originalCenterPos = this.transform.localPosition;
        // For example, released at x = -45, which is below -30: the centre springs to -700, and
        // the right card, which moved with it to 655, springs to 0 and becomes the new centre.
        if (this.transform.localPosition.x < -changeToLeftOrRightThreshold)
        {
            SpringPosition springCenter = SpringPosition.Begin(this.gameObject, new Vector3(-siblingStartPositionX, originalCenterPos.y, originalCenterPos.z), springStrength);
            // The left card is parked at -1400, off the carousel, because it is not part of this
            // switch.
            leftChangableEquipment.transform.localPosition = new Vector3(-2 * siblingStartPositionX, originalCenterPos.y, originalCenterPos.z);
            
            SpringPosition springRight = SpringPosition.Begin(rightChangableEquipment.gameObject, new Vector3(0, originalCenterPos.y, originalCenterPos.z), springStrength);
            newOperatingEDDE = rightChangableEquipment;
            springRight.onFinished = new SpringPosition.OnFinished(OnSpringToTarget);
        }
        else if (this.transform.localPosition.x > changeToLeftOrRightThreshold)
        {
            SpringPosition springCenter = SpringPosition.Begin(this.gameObject, new Vector3(siblingStartPositionX, originalCenterPos.y, originalCenterPos.z), springStrength);
            
            SpringPosition springLeft = SpringPosition.Begin(leftChangableEquipment.gameObject, new Vector3(0, originalCenterPos.y, originalCenterPos.z), springStrength);
            newOperatingEDDE = leftChangableEquipment;
            springLeft.onFinished = new SpringPosition.OnFinished(OnSpringToTarget);

            // Mirror of the left switch: the unused right card is parked at +1400.
            rightChangableEquipment.transform.localPosition = new Vector3(2 * siblingStartPositionX, originalCenterPos.y, originalCenterPos.z);
        }
        else
        {
            // Releases within 30 of centre snap back; this card stays the operating one and still
            // ends in OnSpringToTarget.
            SpringPosition springLeft = SpringPosition.Begin(this.gameObject, new Vector3(0, originalCenterPos.y, originalCenterPos.z), springStrength);
            newOperatingEDDE = this;
            springLeft.onFinished = new SpringPosition.OnFinished(OnSpringToTarget);


            // A visible neighbour animates back to its rest slot, while a hidden one is moved
            // there instantly.
            if (leftChangableEquipment.gameObject.activeSelf == true)
            {
                SpringPosition.Begin(leftChangableEquipment.gameObject, new Vector3(-siblingStartPositionX, originalCenterPos.y, originalCenterPos.z), springStrength);
            }
            else
            {
                leftChangableEquipment.transform.localPosition = new Vector3(-siblingStartPositionX, originalCenterPos.y, originalCenterPos.z);
            }

            if (rightChangableEquipment.gameObject.activeSelf == true)
            {
                SpringPosition.Begin(rightChangableEquipment.gameObject, new Vector3(siblingStartPositionX, originalCenterPos.y, originalCenterPos.z), springStrength);
            }
            else
            {
                rightChangableEquipment.transform.localPosition = new Vector3(siblingStartPositionX, originalCenterPos.y, originalCenterPos.z);
            }
        }
    }

    void DisableAllColliderBox()
    {
        this.GetComponent<BoxCollider>().enabled = false;
        leftChangableEquipment.GetComponent<BoxCollider>().enabled = false;
        rightChangableEquipment.GetComponent<BoxCollider>().enabled = false;
    }

    void EnableAllColliderBox()
    {
        this.GetComponent<BoxCollider>().enabled = true;
        leftChangableEquipment.GetComponent<BoxCollider>().enabled = true;
        rightChangableEquipment.GetComponent<BoxCollider>().enabled = true;
    }

    void OnSpringToTarget()
    {
        EnableAllColliderBox();
        // The panel's reference now points at the settled card, so later drags start from that
        // card.
        UIMain.Instance.theEquipmentDetailPanel.theDraggableEquipment = newOperatingEDDE;
        Vector3 originalCenterPos = UIMain.Instance.theEquipmentDetailPanel.theDraggableEquipment.transform.localPosition;
        UIMain.Instance.theEquipmentDetailPanel.theDraggableEquipment.transform.localPosition = new Vector3(0, originalCenterPos.y, originalCenterPos.z);//至关重要，这是修复中间抓手为正确位置的关键操作
        //以下这句话会重构当前装备的天赋等信息
        UIMain.Instance.theEquipmentDetailPanel.ApplyInfo(newOperatingEDDE.operatingEquipment, UIMain.Instance.theEquipmentDetailPanel.showChangeEquipmentbtnCache);
    }

    /// <summary>
    /// Only x changes; all three cards move by the same amount, so their 700 spacing is kept.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        if (UIMain.Instance.theEquipmentDetailPanel.showChangeEquipmentbtnCache == false)
        {
            return;
        }

        this.transform.localPosition = this.transform.localPosition + new Vector3(delta.x, 0,0);
        leftChangableEquipment.transform.localPosition = leftChangableEquipment.transform.localPosition + new Vector3(delta.x, 0, 0);
        rightChangableEquipment.transform.localPosition = rightChangableEquipment.transform.localPosition + new Vector3(delta.x, 0, 0);
        UpdateRecentChangeToTypeFormLocalPosition();
    }

	/// <summary>
	/// Dragging left reveals the right neighbour: x below -10 shows Right, x above 10 shows Left,
	/// and anything between hides both. For example, x = -25 shows the right card, but releasing
	/// there falls back to the middle because -25 is not below -30.
	/// </summary>
	void UpdateRecentChangeToTypeFormLocalPosition()
	{
		Vector3 cacheLP = this.transform.localPosition;
        if (cacheLP.x < -startToShowLeftOrRight)
		{
            EquipmentDetailDraggableEquipment.operatingDraggableEquipment.RecentChangeToType = EquipmentDetailDraggableEquipment.ChangeToType.Right;
		}
		else if (this.transform.localPosition.x > startToShowLeftOrRight)
		{
			EquipmentDetailDraggableEquipment.operatingDraggableEquipment.RecentChangeToType = EquipmentDetailDraggableEquipment.ChangeToType.Left;
		}
		else
		{
			EquipmentDetailDraggableEquipment.operatingDraggableEquipment.RecentChangeToType = EquipmentDetailDraggableEquipment.ChangeToType.ApparentlyMiddle;
		}
	}

    /// <summary>
    /// At most one neighbour is active; ApparentlyMiddle hides both.
    /// </summary>
    public void ApplyRecentChangeToType(EquipmentDetailDraggableEquipment.ChangeToType recentChangeToType)
    {
        leftChangableEquipment.gameObject.SetActive(recentChangeToType == ChangeToType.Left);
        rightChangableEquipment.gameObject.SetActive(recentChangeToType == ChangeToType.Right);
    }



}
