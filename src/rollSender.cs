/*
 * On Z, requests a die roll and shows thetexture from roll start to roll end through the manager's
 * callbacks.
 */
using UnityEngine;

public class rollSender : MonoBehaviour 
{
	public UITexture thetexture;
	public RollDiceManager theM;

	// Use this for initialization
	void Start () 
	{
		thetexture.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Z))
		{
			// Whole seconds of play time mod 6, with 0 mapped to 6: 14.2 s gives 2, 12.7 s gives
			// 6.
			int roll = (int)(Time.time)%6;
			if(roll==0)
				roll = 6;

			theM.autoContinue = true;
			theM.rollStarted = rollStart;
			theM.rollEnded = rollEnd;
			
			theM.RollTheDiceForPrepare(roll);
		}
	}
	void rollStart()
	{
		Debug.Log("roll start");
		thetexture.gameObject.SetActive(true);
	}
	void rollEnd()
	{
		Debug.Log("roll end");
		thetexture.gameObject.SetActive(false);
	}
}
