/*
 * Shows the start screen's login area: the chosen server with its status icon, the account-type
 * label on the enter button, and the login-button hint. Init picks the default server from the
 * used-servers string and account data. Later, ServerPartPanel calls SelectServer, and the account
 * and registration panels call ReceiveSetAccount or ReceiveLogoutVistor, which rerun the same
 * label setters. OnEnterBtnClick asks UIStart to enter the game on mDefalutServer.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using UnityEngine;
using LitJson;

public class LoginPartPanel : MonoBehaviour 
{
	public UILabel LoginTips;
	public UILabel ServerName;	
	public UISprite ServerState;
	public GameObject LoginBtn;
	public GameObject LogoutBtn;
	public GameObject QQLoginBtn;
	public GameObject WXLoginBtn;
	public GameObject LoginBtnPic;
	public UILabel LoginBtnTips;
	public UILabel EnterBtnTips;
	
	private SERVER_DATA mDefalutServer;
	private int mAccountType;
	private string mAccount;
	private string mPassword;
	private bool mIsAccountSet;
	
	public void Init( List< SERVER_DATA > serverList, string usedServers, int accountType, string account, string password )
	{
		mAccountType=accountType;
		mAccount=account;
		mPassword=password;
		
		SERVER_DATA defaultServer=null;
		// The first ':'-separated entry of usedServers is read as the latest server ID; for
		// example, "7:3:12" selects ID 7 if the list holds it.
		if( !string.IsNullOrEmpty( usedServers ) )
		{
			string[] serverStrArr=usedServers.Split( ':' );
			int latestServerID=0;
			if( int.TryParse( serverStrArr[0], out latestServerID ) )
			{
				// The search starts at index 1 and does not break, so with duplicate IDs the last
				// match wins. Index 0 serves only as the fallback.
				for( int i=1; i<serverList.Count; i++ )
				{
					SERVER_DATA server=serverList[i];
					if( server.ServerID == latestServerID )
					{
						defaultServer=server;
					}
				}
			}
		}
		if( defaultServer == null )
		{
			// With no usable history, serverList[0] becomes the default, so the list must not be
			// empty.
			defaultServer=serverList[0];	
		}
		SetDefaultServer( defaultServer );
		
		SetAccountType( mAccountType );
		
		SetLoginState();			
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void SetDefaultServer( SERVER_DATA sd )
	{
		mDefalutServer=sd;
					
		ServerName.text=sd.ServerName;
		// Only Full, New and the notice or maintenance statuses change the sprite; any other
		// status leaves the previous icon in place.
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
	
	private void SetAccountType( int accountType )
	{
		
		// Type 0 shows the 游客登录 text and types 1 and 2 show 进入游戏; other values leave the label
		// unchanged.
		switch( accountType )
		{
		case 0: //Visitor
			if( EnterBtnTips != null )
			{
				EnterBtnTips.text=LSCManager.GetLS( LSInfo.游客登录 );
			}			
			break;
		case 1:
		case 2:
			if( EnterBtnTips != null )
			{
				EnterBtnTips.text=LSCManager.GetLS( LSInfo.进入游戏 );
			}			
		break;
		}
	}
	
	private void SetLoginState()
	{
		// An account counts as set only when both account and password are non-empty.
		mIsAccountSet=!string.IsNullOrEmpty( mAccount ) && !string.IsNullOrEmpty( mPassword );	
		if( mIsAccountSet )
		{
			LoginBtnTips.text=LSCManager.GetLS( LSInfo.已登陆_点击更换账户 );
	
		}else
		{
			LoginBtnTips.text=LSCManager.GetLS( LSInfo.帐号输入_注册 );
		}
	}
	
	/// <summary>
	/// Shows either the QQ and WeChat SDK buttons or the plain login and logout buttons, never both
	/// sets.
	/// </summary>
	private void OpenCloseSDKLogin( bool isOpen )
	{
		if( isOpen )
		{
			LoginBtn.SetActive( false );
			LogoutBtn.SetActive( false );
			QQLoginBtn.SetActive( true );
			WXLoginBtn.SetActive( true );
		}else
		{
			LoginBtn.SetActive( true );
			LogoutBtn.SetActive( true );
			QQLoginBtn.SetActive( false );
			WXLoginBtn.SetActive( false );
		}
	}
	
	public void OnLoginBtnClick()
	{
        UIStart.instance.ReceiveOpenAccountPanel();
	}
	
	public void OnServerBtnClick()
	{
        UIStart.instance.ReceiveOpenServerList();
	}
	
	public void OnEnterBtnClick()
	{		
        UIStart.instance.ReceiveEnterGame(mDefalutServer.ServerID);
	}
	
	public void OnQQLoginBtnClick()
	{
		ChannelYYB.QQLogin();
	}
	
	public void OnXCLoginBtnClick()
	{
		ChannelYYB.WCLogin();
	}
	
	public void OnSDKLogoutBtnClick()
	{
		ChannelYYB.SDKLogout();
		OpenCloseSDKLogin( true );
	}
	
	public void SelectServer( SERVER_DATA sd )
	{
		SetDefaultServer( sd );		
	}
	
	/// <summary>
	/// Credentials arriving from another panel always switch the account type to 2.
	/// </summary>
	public void ReceiveSetAccount( string account, string password )
	{
		mAccountType=2;
		mAccount=account;
		mPassword=password;
		
		SetAccountType( mAccountType );
		SetLoginState();			
	}
	
	public void ReceiveSDKLoginOK()
	{
		OpenCloseSDKLogin( false );
	}
		
	public void ReceiveLogoutVistor()
	{
		// Drops back to visitor type 0 and clears the credentials, so the hint returns to the
		// input/register text.
		mAccountType=0;
		mAccount=string.Empty;
		mPassword=string.Empty;
		
		SetAccountType( mAccountType );
		SetLoginState();		
	}
}
