/*
 * Lets a player attach an account name and password to this device: the input is checked locally,
 * then posted with the machine ID and an MD5 sign to the binding address. OnBindingBtnClick copies
 * the three inputs into mAccount and mPassword, CheckAccountPasswordRule vets them, and
 * BindingAccount starts the DoBinding coroutine. On a zero result the credentials are saved as
 * account type 2. Once the player clicks the success message box, the panel plays its close
 * animation.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

using UnityEngine;
using LitJson;

public class BindingPanel : UIBasePopUpPanel
{
	public UIInput AccountInput;
	public UIInput PasswordInput;
	public UIInput RepeatPasswordInput;
	
	private string mAccount;
	private string mPassword;
		
	/// <summary>
	/// Clears the account and password inputs and the cached values before the pop-up animation, so
	/// a reopened panel starts empty.
	/// </summary>
	public void EnterPanel()
	{
		gameObject.SetActive( true );
		AccountInput.value=string.Empty;
		PasswordInput.value=string.Empty;
		mAccount=string.Empty;
		mPassword=string.Empty;
		PlayPopUpAnimation();
	}
	
	void Start ()
	{
	}
	
	/// <summary>
	/// Checks run in a fixed order and stop at the first failure, each showing its own message box:
	/// empty account, empty password, mismatched repeat, then the length and character rule. Both
	/// strings must be 6 to 20 characters drawn from letters, digits, underscore, dot and hyphen.
	/// For example, "ab.c-1" passes, while "abc12" (5 characters) and "abc 123" (space) fail.
	/// </summary>
	bool CheckAccountPasswordRule( string account, string password, string repeatPassword )
	{
		System.Text.RegularExpressions.Regex regex=new System.Text.RegularExpressions.Regex( @"^[_\.a-zA-Z0-9-]*$" );
		
		if( account.Length<=0 )
		{
			UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.请输入帐号 ) );
			return false;
		}
		
		if( password.Length<=0 )
		{
			UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.请输入密码 ) ); 
			return false;
		}
				
		if( password!=repeatPassword )
		{
			UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.密码不一致 ) ); 
			return false;
		}
		
		if( account.Length>=6 && password.Length>=6
				&& account.Length<=20 && password.Length<=20
				&& regex.IsMatch( account ) && regex.IsMatch( password ) )
		{
			return true;
		}else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.账号密码不符合规则 ) ); 
			return false;	
		}
		
	}
	
	void Close()
	{
		PlayCloseAnimation();
	}
	
	void BindingAccount()
	{
		StartCoroutine( DoBinding() );
	}
	
	IEnumerator DoBinding()
	{				
		string mcode=NetworkSys.instance.GetMachineID();
		// The sign string joins uid, password, mcode and key in this order, and its MD5 hex goes
		// in the sign field, so changing any value or the order changes the sign.
		string originalSign="uid="+mAccount+"&password="+mPassword+"&mcode="+mcode+"&key="+"SIGN_KEY_PLACEHOLDER";
		WWWForm form=new WWWForm();
		form.AddField( "uid", mAccount );
		form.AddField( "password", mPassword );
		form.AddField( "mcode", mcode );
		form.AddField( "sign", GetMd5Str(originalSign)  );	
		WWW www=new WWW( GameDefine.BINDING_ADDRESS, form );
		
		// Polls once per frame and gives up after 5 seconds of realtimeSinceStartup, which time
		// scale does not stretch.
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
		
		if( isTimeOut || www.error != null )
		{
			UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.注册失败 ) );
		}else if( www.error == null && www.text != null )
		{
			Debug.Log( www.text );
			JsonData jd=JsonMapper.ToObject( www.text );	

			// Only a result of 0 is success; any other value shows the response's error string as
			// the message text.
			int result=(int)jd["result"];			
			if( result==0 )
			{
				RecordAccount();
				UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), LSCManager.GetLS( LSInfo.绑定成功 ) );
				// The handler is registered after the box is shown, so the panel closes only when
				// the player dismisses the success message.
				UIMain.Instance.thePopUpPanel.RegisterClickEvent( BindingSuccess );
			}else
			{
				string reason=(string)jd["error"];
				UIMain.Instance.PopUpSingelBtnMessageBox( LSCManager.GetLS( LSInfo.提示 ), reason );
			}
			
		}
		
	}
	
	private void RecordAccount()
	{
		// Type 2 goes both to GameMain.mAccountType for this session and to the AccountType
		// preference beside the saved credentials.
		GameMain.mAccountType=2;
		PlayerPrefs.SetString( "Account", mAccount );
		PlayerPrefs.SetString( "Password", mPassword );
		PlayerPrefs.SetInt( "AccountType", 2 );
	}
	
	public void BindingSuccess()
	{
		Close();
	}
	
	/// <summary>
	/// Hashes the UTF-8 bytes and writes each byte as two lowercase hex digits, padding single
	/// digits, so 0x0a becomes "0a". A 16-byte digest already gives 32 characters, so the final
	/// PadLeft changes nothing.
	/// </summary>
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
	
	public override void OnCloseAnimationFinished ()
	{
		gameObject.SetActive( false );
	}
	
	public void OnBindingBtnClick()
	{
		mAccount=AccountInput.value;
		mPassword=PasswordInput.value;
		string repeatPassword=RepeatPasswordInput.value;
		if( !CheckAccountPasswordRule( mAccount, mPassword, repeatPassword ) )
		{
			return;
		}
		
		BindingAccount();
	}
		
	public void OnCloseBtnClick()
	{
		Close();
	}
}
