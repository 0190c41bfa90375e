/*
 * Transient message box. PopUp shows the text and starts a timer, Update adds frame time, and once
 * timeThreshold (1 second) passes it starts the close animation, whose end deactivates the object.
 */
using UnityEngine;

public class SelfDisappearPopUpPanel : UIBasePopUpPanel {

	private bool inAnimation;
	private float accumulatedTime;
	private float timeThreshold = 1f;
	
	public UILabel contentLabel;
	
	void Update(){
		if(inAnimation){
			accumulatedTime += Time.deltaTime;
			if(accumulatedTime >= timeThreshold){
				inAnimation = false;
				// Subtracting instead of zeroing keeps the leftover time. PopUp resets it to 0
				// before the next show anyway.
				accumulatedTime -= timeThreshold;
				Close();
			}
		}
	}


	public void PopUp(string inputContent){
		gameObject.SetActive(true);
	    inAnimation = true;
		accumulatedTime = 0;
		contentLabel.text = inputContent;
	}

	public void Close(){
		PlayCloseAnimation();
	}

	public override void OnCloseAnimationFinished ()
	{
		base.OnCloseAnimationFinished ();
		gameObject.SetActive (false);
	}
}
