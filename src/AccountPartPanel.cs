/*
 * Shows an account popup whose inputs and button group depend on the account type, then turns each
 * button press into a deferred action. Every button handler stores its Impl method and starts the
 * close animation; OnCloseAnimationFinished hides the panel and runs that stored action, which
 * hands control to UIStart or another panel. Account type 1 gets fixed values, while every other
 * type gets the passed credentials or blank inputs.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class AccountPartPanel : UIBasePopUpPanel {

	public UIInput AccountInput;
	public UIInput PasswordInput;
	/// <summary>
	/// After EnterPanel exactly one of these two roots is active: the first for account type 1, the
	/// second for every other type.
	/// </summary>
	public GameObject btnForAccountType1Root;
	public GameObject btnForAccountTypeElseRoot;
	/// <summary>
	/// EnterPanel always hides fromRegisterRoot and shows notFromRegisterRoot, whatever
	/// fromRegisterPanel holds.
	/// </summary>
	public GameObject fromRegisterRoot;
	public GameObject notFromRegisterRoot;

	//Data
	public int mAccountType;
	/// <summary>
	/// SaveAccountAndLoginBtnClicked overwrites these with the input values before closing, so the
	/// deferred action sends what is in the inputs at click time.
	/// </summary>
	public string mAccount;
	public string mPassword;

	//是不是從RegisterPanel進來
	private bool fromRegisterPanelCache;

	//其他
	private System.Action OnCloseAnimationFinishedAction = null;

	//当前类别的接口----------------------
	//Init之類
	public void EnterPanel( int accountType, string account, string password, bool fromRegisterPanel )
	{
		Debug.LogError( "AccountPanel accountType = " + accountType );

		fromRegisterPanelCache = fromRegisterPanel;

		fromRegisterRoot.SetActive(false);
		notFromRegisterRoot.SetActive(true);
		
		this.gameObject.SetActive (true);
		
		mAccountType = accountType;
		mAccount = account;
		mPassword = password;
		
		switch (mAccountType) 
		{
			case 1:
			{
				AccountInput.value = LSCManager.GetLS(LSInfo.游客帐号);
				PasswordInput.value = "111111";
				
				//可访客模式，可設定為用戶模式
				btnForAccountType1Root.SetActive(true);
				btnForAccountTypeElseRoot.SetActive(false);
				break;
			}
			default:
			{
				// Only a non-empty account restores the stored pair; a null or empty account
				// clears both inputs even when a password was passed.
				if (!string.IsNullOrEmpty(mAccount)) 
				{
					AccountInput.value = mAccount;
					PasswordInput.value = mPassword;
				} 
				else 
				{
					AccountInput.value = string.Empty;
					PasswordInput.value = string.Empty;
				}
				
				btnForAccountType1Root.SetActive(false);
				btnForAccountTypeElseRoot.SetActive(true);
				break;
			}
		}
		
		PlayPopUpAnimation ();
	}

	//Unity Function
	void Start () {
	
	}
	
	void Update () 
	{
	}

	/// <summary>
	/// Checks run in order: empty account first, then empty password, each with its own message.
	/// Otherwise both must be 6 to 20 characters of letters, digits, underscore, dot or hyphen. For
	/// example "ab_c.1" passes, while "abc" or "ab c12" shows the rules message and returns false.
	/// </summary>
	private bool CheckAccountPasswordRule( string account, string password )
	{	
		string pattern = @"^[_\.a-zA-Z0-9-]*$";
		Regex regExp = new Regex(pattern);

		if (account.Length <= 0) 
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.请输入帐号));
			return false;
		}
		if (password.Length <= 0) 
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.请输入密码));
			return false;
		}
		if(account.Length >= 6 
		   && password.Length >= 6 
		   && account.Length <= 20 
		   && password.Length <= 20 
		   && regExp.IsMatch(account)
		   && regExp.IsMatch(password))
		{
			return true;
		}
		else
		{
			UIStart.instance.popUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.账号密码不符合规则));
			return false;
		}
	}



	/// <summary>
	/// The panel is deactivated first, then whichever action the last click stored runs; the action
	/// is not cleared here and stays until the next click replaces it.
	/// </summary>
	public override void OnCloseAnimationFinished ()
	{
		this.gameObject.SetActive (false);

		if( OnCloseAnimationFinishedAction != null )
		{
			OnCloseAnimationFinishedAction ();
		}
	}

	public void OnLogoutVisitorBtnClicked()
	{
		OnCloseAnimationFinishedAction = new System.Action (OnLogoutVisitorBtnClickedImpl);
		PlayCloseAnimation ();
	}

	private void OnLogoutVisitorBtnClickedImpl()
	{
		UIStart.instance.ReceiveLogoutVistor ();
	}

	public void SaveAccountAndLoginBtnClicked()
	{
		mAccount = AccountInput.value;
		mPassword = PasswordInput.value;

		OnCloseAnimationFinishedAction = new System.Action (SaveAccountAndLoginBtnClickedImpl);
		PlayCloseAnimation ();
	}

	private void SaveAccountAndLoginBtnClickedImpl()
	{
		// Order matters: the credentials reach UIStart before the login panel's enter handler is
		// invoked.
		UIStart.instance.ReceiveSetAccountOK(mAccount, mPassword);
		UIStart.instance.loginPartPanel.OnEnterBtnClick();
	}
	
	public void RegisterNewAccountBtnClicked()
	{
		OnCloseAnimationFinishedAction = new System.Action (RegisterNewAccountBtnClickedImpl);
		PlayCloseAnimation ();
	}

	private void RegisterNewAccountBtnClickedImpl()
	{
		UIStart.instance.registerPartPanel.EnterPanel (string.Empty, string.Empty, true);
	}

	public void OnBindAccountBtnClicked()
	{
		OnCloseAnimationFinishedAction = new System.Action(OnBindAccountBtnClickedImpl);
		PlayCloseAnimation ();
	}

	private void OnBindAccountBtnClickedImpl()
	{
		UIStart.instance.bindingPartPanel.EnterPanel ();
	}

	public void OnCloseBtnClick()
	{
		OnCloseAnimationFinishedAction = new System.Action(OnCloseBtnClickedImpl);
		PlayCloseAnimation ();
	}

	private void OnCloseBtnClickedImpl()
	{

	}
}
