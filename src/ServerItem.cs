/*
 * A single entry in the server list: it shows a server's name and status icon, and a click passes
 * that server to the server panel.
 */
using UnityEngine;

public class ServerItem : MonoBehaviour {
	
	public UILabel ServerName;
	public UISprite ServerState;
	
	private SERVER_DATA mServerData;
	
	public void Init( SERVER_DATA sd )
	{
		mServerData=sd;
		
		ServerName.text=sd.ServerName;
		// Uses the same sprite mapping as the login panel; other statuses keep the prefab's
		// sprite.
		switch( sd.ServerStatus )
		{
		case SERVER_STATUS.Full:
			ServerState.spriteName="bao";
			break;
		case SERVER_STATUS.New:
			ServerState.spriteName="xin";
			break;
		case SERVER_STATUS.Notice:
		case SERVER_STATUS.MaitainanceAndNeedToPopUpNotice:
		case SERVER_STATUS.MaitainanceAndNeedToPopUpNotice2:
			ServerState.spriteName="wei";
			break;
		}
		
	}
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void OnServerItemClick()
	{		
		UIStart.instance.serverPartPanel.SelectServer( mServerData );
	}
}
