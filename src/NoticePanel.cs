using UnityEngine;

/// <summary>
/// The notice panel. 
/// 本panel是用来PopUp公告的
/// 此Panel唯一的公共方法是外部调用公共方法EnterPanel(string msg)
/// 来传入信息,进行弹窗公告.
/// </summary>
public class NoticePanel : UIBasePopUpPanel
{

	/// <summary>
	/// This flag hides the effects while the notice is open; it is shown again when the close
	/// animation finishes.
	/// </summary>
	const int NoticePanelFxFlag = 2;

	public UILabel NoticeLabel;

	public GameObject NoticeCollider;

	/// <summary>
	/// 外部唯一接口,用来从服务器接受来的NoticeMessage信息.
	/// 传入之后内部会赋值给NoticeLabel, 并进行弹窗动画
	/// </summary>
	/// <param name="msg">Message.</param>
	public void EnterPanel(string msg)
	{
		gameObject.SetActive(true);

		Init(msg);
		PlayPopUpAnimation();

		UIMain.Instance.theFxHideFlagManager.Hide(NoticePanelFxFlag);

	}

	/// <summary>
	/// 赋值公告信息,并且调整Collider的大小以符合公告信息面积,以便使得点击公告板的任意处将会被关闭.
	/// </summary>
	/// <param name="msg">Message.</param>
	public void Init(string msg)
	{
		
		NoticeLabel.text = msg;
		
		// The collider is resized to the new text so that a tap anywhere on the notice closes it.
		NGUITools.UpdateWidgetCollider(NoticeCollider);
		
	}

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// 面板关闭完成时候，关闭自己.
	/// </summary>
	public override void OnCloseAnimationFinished()
	{
		gameObject.SetActive(false);

		UIMain.Instance.theFxHideFlagManager.Show(NoticePanelFxFlag);
	}
	
	/// <summary>
	/// Raises the close button click event.
	/// 允许单击公告面板上的任意地方, 系统将会调用动画并且关闭弹窗.
	/// 动画播放完成以后, 会自己被关闭. (OnCloseAnimationFinished)
	/// </summary>
	public void OnCloseBtnClick()
	{
		PlayCloseAnimation();
		
	}
}
