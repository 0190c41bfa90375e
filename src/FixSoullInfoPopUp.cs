/*
 * A pop-up that activates itself to open and deactivates after its close animation. It then
 * restores the light-path effects that were hidden while it was shown.
 */
using UnityEngine;

public class FixSoullInfoPopUp : UIBasePopUpPanel {


	
	public void PopUp()
	{
		this.gameObject.SetActive(true);
		
		PlayPopUpAnimation();
	}
	
	
	
	public void Close()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished ()
	{
		base.OnCloseAnimationFinished ();
		
		this.gameObject.SetActive(false);
		
		UIMain.Instance.theFixSoulPanel.theFixSoulLightPathStatus.RestoreFx();
	}
	
}
