/*
 * Drives the character creation screen, with a sex toggle, a portrait and a name field. Picking a
 * sex swaps the portrait and button sprites and may fill in a generated name. The start button
 * sends the typed name and the chosen sex to UIStart.
 */
using UnityEngine;

public class CreateCharPanel : MonoBehaviour 
{
	public GameObject malePortrait;
	public GameObject femalePortrait;
	
	public UISprite FemaleBtn;
	public UISprite MaleBtn;
	public UIInput NameInput;
	
	private bool mIsSelectedMale;
	private string mCurName=string.Empty;
	
	public void Init ()
	{
		SetPlayerSex( true );
	}
	
	void Start () 
	{
	}
	
	void SetPlayerSex( bool isMale )
	{
		// mIsSelectedMale starts false, so Init's call with true always gets past this early
		// return and fills in the UI.
		if( mIsSelectedMale==isMale )
		{
			return;
		}else
		{
			mIsSelectedMale=isMale;
		}
		
		if( isMale )
		{
			malePortrait.SetActive( true );
			femalePortrait.SetActive( false );
			// The selected button gets the "1" sprite and the other gets "2"; MakePixelPerfect
			// resizes each one to its new sprite.
			MaleBtn.spriteName="Male1";
			MaleBtn.MakePixelPerfect();
			FemaleBtn.spriteName="Female2";
			FemaleBtn.MakePixelPerfect();
		}else
		{
			malePortrait.SetActive( false );
			femalePortrait.SetActive( true );
			MaleBtn.spriteName="Male2";
			MaleBtn.MakePixelPerfect();
			FemaleBtn.spriteName="Female1";
			FemaleBtn.MakePixelPerfect();
		}
		
		//是否需要随机取名
		if( NameInput.value==mCurName || NameInput.value==string.Empty )
		{
			// A name is replaced only when the field is empty or still holds the last generated
			// name, so a name the player typed survives a sex switch.
			NameInput.value=mCurName=NameConfigManager.GetMasterName( isMale );
		}
		
	}
	
	void Update () 
	{
	}
	
	public void OnMaleBtnClick()
	{
		SetPlayerSex( true );
	}
	
	public void OnFemaleBtnClick()
	{
		SetPlayerSex( false );
	}
	
	public void OnRandomBtnClick()
	{
		NameInput.value=mCurName=NameConfigManager.GetMasterName( mIsSelectedMale );
	}
	
	public void OnStartBtnClick()
	{	
		// Sends the raw field text, which may be generated or typed.
		UIStart.instance.ReceiveCreateChar( NameInput.value, mIsSelectedMale );
	}

}
