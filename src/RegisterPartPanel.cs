/*
 * Registers a new account from the start screen. Input is checked against the same rules as
 * binding, then posted with an MD5 sign to the register address. Every close path stores a
 * follow-up in OnCloseAnimationFinishedAction, which OnCloseAnimationFinished runs after the panel
 * has been deactivated. After a successful registration, that follow-up saves the credentials,
 * passes them to UIStart and triggers the login panel's enter action.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

using UnityEngine;
using LitJson;

public class RegisterPartPanel : UIBasePopUpPanel 
{
	public UIInput AccountInput;
	public UIInput PasswordInput;
	public UIInput RepeatPasswordInput;
	public GameObject fromAccountPanelRoot;
	public GameObject notFromAccountPanelRoot;

	
	private bool mIsRegisterSuccess;
	private string mAccount;
	private string mPassword;	
	private bool fromAccountPanelCache=false;
	/// <summary>
	/// Holds the follow-up work for the next finished close animation; each close path overwrites
	/// it before closing.
	/// </summary>
	private System.Action OnCloseAnimationFinishedAction;
	
	/// <summary>
	/// Prefills account and password from the caller and always clears the repeat field, so the
	/// player has to confirm the password again.
	/// </summary>
	public void EnterPanel(string inputAccount, string inputPassword, bool fromAccountPanel)
	{
		fromAccountPanelCache=fromAccountPanel;
		fromAccountPanelRoot.SetActive(false);
		notFromAccountPanelRoot.SetActive(true);
		
		gameObject.SetActive( true );
		mIsRegisterSuccess=false;
		AccountInput.value=inputAccount;
		PasswordInput.value=inputPassword;
		RepeatPasswordInput.value=string.Empty;
		mAccount=inputAccount;
		mPassword=inputPassword;
		PlayPopUpAnimation();
	}
	
	void Start ()
	{
	}
	
	bool CheckAccountPasswordRule( string account, string password, string repeatPassword )
	{
		System.Text.RegularExpressions.Regex regex=new System.Text.RegularExpressions.Regex( @"^[_\.a-zA-Z0-9-]*$" );
		
		if( account.Length<=0 )
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.请输入帐号 ) );
			return false;
		}
		
		if( password.Length<=0 )
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.请输入密码 ) ); 
			return false;
		}
				
		if( password!=repeatPassword )
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.密码不一致 ) ); 
			// A mismatch clears only the repeat field, while a rule failure below clears all three
			// inputs.
			RepeatPasswordInput.value=string.Empty;
			return false;
		}
		
		if( account.Length>=6 && password.Length>=6
				&& account.Length<=20 && password.Length<=20
				&& regex.IsMatch( account ) && regex.IsMatch( password ) )
		{
			return true;
		}else
		{
			
			AccountInput.value=string.Empty;
			PasswordInput.value=string.Empty;
			RepeatPasswordInput.value=string.Empty;
		
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.账号密码不符合规则 ) ); 
			return false;	
		}
		
	}
	
	void RegisterAccount()
	{
		StartCoroutine( DoRegister() );
	}
	
	IEnumerator DoRegister()
	{		
		// Unlike binding, this sign covers only uid, password and key, with no machine ID.
		string originalSign="uid="+mAccount+"&password="+mPassword+"&key="+"SIGN_KEY_PLACEHOLDER";
		string md5Sign=GetMd5Str( originalSign );
		
		Debug.Log(  "  mAccount:"+mAccount+"  md5Sign:"+md5Sign );
		WWWForm form=new WWWForm();
		form.AddField( "uid", mAccount );
		form.AddField( "password", mPassword );
		form.AddField( "sign", md5Sign  );	
		WWW www=new WWW( GameDefine.REGISTER_ADDRESS, form );
		
		bool isTimeOut=false;
		float wwwTime=Time.realtimeSinceStartup;
		while( !www.isDone )
		{	
			if( Time.realtimeSinceStartup - wwwTime > 5 )
			{
				isTimeOut=true;
				break;
			}
			
			yield return 0;
		}
		
		// A timeout shows 注册失败 and a transport error shows 注册未响应, so the player can tell the two
		// apart.
		if( isTimeOut )
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.注册失败 ) );
		}else if( www.error != null )
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.注册未响应 ) );
		}else if( www.text != null )
		{
			Debug.Log( www.text );
			JsonData jd=JsonMapper.ToObject( www.text );	
	
			int result=(int)jd["result"];			
			if( result==0 )
			{
				UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.注册成功 ) );
				UIStart.instance.popUpPanel.RegisterClickEvent( RegisterSuccess );
			}else
			{
				string reason=(string)jd["error"];
				UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), reason );
			}
			
		}
		
	}
	
	/// <summary>
	/// Sets the follow-up before starting the close animation, so the save and the enter action run
	/// only after the panel has gone inactive.
	/// </summary>
	public void RegisterSuccess()
	{
		mIsRegisterSuccess=true;
		OnCloseAnimationFinishedAction=RegisterSuccessImpl;
		PlayCloseAnimation();
		
	}
	
	
	/// <summary>
	/// Stores Account and Password but not AccountType, then hands the credentials to UIStart
	/// before the enter action.
	/// </summary>
	private void RegisterSuccessImpl()
	{
		PlayerPrefs.SetString( "Account", mAccount );
		PlayerPrefs.SetString( "Password", mPassword );
		UIStart.instance.ReceiveSetAccountOK( mAccount, mPassword );
		UIStart.instance.loginPartPanel.OnEnterBtnClick();
	}
	
	/// <summary>
	/// Deactivation happens first and the stored follow-up runs after it.
	/// </summary>
	public override void OnCloseAnimationFinished ()
	{
		gameObject.SetActive( false );
		if( OnCloseAnimationFinishedAction!=null )
		{
			OnCloseAnimationFinishedAction();
		}
	}
	
	public static string GetMd5Str( string ConvertString )
	{
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
	    byte[] t = System.Text.Encoding.UTF8.GetBytes(ConvertString);
		t = md5.ComputeHash(t);
		md5.Clear();
		
		string output = string.Empty;
		for(int i=0;i<t.Length;i++)
		{
		    output+= Convert.ToString(t[i],16).PadLeft(2,'0');
		}
		
		return output.PadLeft(32,'0');  
	}
	
	public void OnJumpToAccountPanelBtnClicked()
	{
		OnCloseAnimationFinishedAction=OnJumpToAccountPanelBtnClickedImpl;
		PlayCloseAnimation();
		
	}
	
	private void OnJumpToAccountPanelBtnClickedImpl()
	{
		UIStart.instance.accountPartPanel.EnterPanel(2,string.Empty,string.Empty,true);
	}
	
	public void OnRegisterBtnClicked()
	{
		mAccount=AccountInput.value;
		mPassword=PasswordInput.value;
		string repeatPassword=RepeatPasswordInput.value;
		if( !CheckAccountPasswordRule( mAccount, mPassword, repeatPassword ) )
		{
			return;
		}
		
		RegisterAccount();
	}
	
	public void OnCloseBtnClick()
	{
		// Assigning the empty handler replaces any follow-up left by an earlier close, so a plain
		// close triggers nothing more.
		OnCloseAnimationFinishedAction=OnCloseBtnClickedImpl;
		PlayCloseAnimation();
	}
	
	private void OnCloseBtnClickedImpl()
	{
	}

}
