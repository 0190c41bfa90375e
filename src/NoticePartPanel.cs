/*
 * A pop-up that shows a notice message and hides itself once its close animation finishes.
 */
using UnityEngine;

public class NoticePartPanel : UIBasePopUpPanel
{
	public UILabel NoticeLabel;
	public GameObject NoticeCollider;
	
	public void EnterPanel( string msg )
	{
		gameObject.SetActive( true );
		Init( msg );	
		PlayPopUpAnimation();
	}
	
	public void Init( string msg )
	{
		NoticeLabel.text=msg;
		// Resizes the collider after the text changes so it keeps covering the new label bounds.
		NGUITools.UpdateWidgetCollider( NoticeCollider );
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	public override void OnCloseAnimationFinished ()
	{
		gameObject.SetActive( false );
	}

	public void OnCloseBtnClick()
	{
		PlayCloseAnimation();
	}
}
