/*
 * Builds the server picker from a template item and fills two lists. One holds the used servers in
 * the order of the ':'-separated ID string, the other holds every server from index 1 on. Both use
 * a two-column grid. Picking a server forwards it to the login panel, and closing destroys all
 * generated items.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using UnityEngine;
using LitJson;


public class ServerPartPanel : MonoBehaviour 
{	
	public Transform UsedServerList;
	public Transform AllServerList;
	public GameObject ServerItemPrefab;
	
	private bool isInit;
	
	public void Init( List< SERVER_DATA > serverList, string usedServers )
	{
		if( isInit )
		{
			return;
		}
		
		SetServers( serverList, usedServers );
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	private void SetServers( List< SERVER_DATA > serverList, string usedServers )
	{
		// The template is switched on so its clones start active, then switched off again at the
		// end so it stays hidden.
		ServerItemPrefab.SetActive( true );
		
		int localX=-125;
		int localY=10;
		// Entries that do not parse as integers, or that match no server, are skipped without
		// producing an item.
		string[] usedServerIDStrs=usedServers.Split(':');
		int usedServerID=0;
		for( int i=0; i<usedServerIDStrs.Length; i++ )
		{		
			if(  !int.TryParse( usedServerIDStrs[i], out usedServerID ) )
			{
				continue;
			}
			
			SERVER_DATA server=null;
			SERVER_DATA tempServer;
			// Index 0 is left out of the search, matching the all-servers list below, which also
			// starts at 1.
			for( int j=1; j<serverList.Count; j++ )
			{
				tempServer=serverList[j];
				if( tempServer.ServerID == usedServerID )
				{
					server=tempServer;
					break;
				}
			}
			
			if( server == null )
			{
				continue;
			}
		
			GameObject go=GameObject.Instantiate( ServerItemPrefab ) as GameObject;
			go.transform.parent=UsedServerList;
			go.transform.localScale=new Vector3( 1, 1, 1 );
			go.transform.localPosition=new Vector3( localX, localY, 0 );
			ServerItem serverItem=go.GetComponent< ServerItem >();
			serverItem.Init( server );
			
			// Columns sit at x = -125 and 140 (-125 + 265), and rows are 90 apart. Entry 0 goes to
			// (-125, 10), entry 1 to (140, 10), and entry 2 wraps to (-125, -80).
			if( i % 2 == 1 )
			{
				localX=-125;
				localY-=90;
			}else
			{
				localX+=265;
			}
			
		}
		
		localX=-125;
		localY=111;
		for( int i=1; i<serverList.Count; i++ )
		{	
			GameObject go=GameObject.Instantiate( ServerItemPrefab ) as GameObject;
			go.transform.parent=AllServerList;
			go.transform.localScale=new Vector3( 1, 1, 1 );
			go.transform.localPosition=new Vector3( localX, localY, 0 );
			ServerItem serverItem=go.GetComponent< ServerItem >();
			serverItem.Init( serverList[ i ] );
			
			// Because i starts at 1, an even i ends a row: server 1 goes to (-125, 111), server 2
			// to (140, 111), and server 3 to (-125, 21).
			if( i % 2 == 0 )
			{
				localX=-125;
				localY-=90;
			}else
			{
				localX+=265;
			}
		}		
	
		ServerItemPrefab.SetActive( false );
	}

	/// <summary>
	/// Destroying every generated item means that reopening the panel depends on SetServers
	/// building the lists again.
	/// </summary>
	private void Close()
	{
		gameObject.SetActive( false );
		DeleteAllTChildItem( UsedServerList );
		DeleteAllTChildItem( AllServerList );
	}
	
	private void DeleteAllTChildItem( Transform t )
	{
		// Walks from the last child to the first.
		for( int i=t.childCount-1; i>=0; i-- )
		{
			GameObject.Destroy( t.GetChild( i ).gameObject );
		}
	}
	
	public void OnCloseBtnClick()
	{
		Close();
	}
	
	/// <summary>
	/// Updates the login panel's default server first, then closes and clears this picker.
	/// </summary>
	public void SelectServer( SERVER_DATA sd )
	{
		UIStart.instance.loginPartPanel.SelectServer( sd );
		Close();
	}
	

}
