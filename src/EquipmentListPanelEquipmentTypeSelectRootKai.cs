/*
 * Alternative type selector in which each prop is bound to its array index as its type. Init binds
 * the props, clicks the first one to select type 0, and resets the scroll view, so at least one
 * prop is required. A prop click reloads the equipment list for that type and lets every prop
 * update its check mark.
 */
using UnityEngine;

public class EquipmentListPanelEquipmentTypeSelectRootKai : MonoBehaviour
{
	public EquipmentListPanel theEquipmentListPanel;
	
	public UIScrollView theScrollView;
	
	public EquipmentListPanelEquipmentTypeSelectPropKai[] propKais;
	
	public void Init()
	{
		for(int i=0;i<this.propKais.Length;i++)
		{
			this.propKais[i].ApplyInfo(this,i);
		}
		this.propKais[0].OnClick();
		
		this.theScrollView.ResetPosition();
	}
	
	public void OnPropClicked(int targetType)
	{
		this.theEquipmentListPanel.ApplyInfo(null,targetType,
			this.theEquipmentListPanel.forEnchantPanelCache,this.theEquipmentListPanel.forAlchemyPanelCache);
		for(int i=0;i<this.propKais.Length;i++)
		{
			this.propKais[i].UpdateCheckSprite(targetType);
		}
	}
}
