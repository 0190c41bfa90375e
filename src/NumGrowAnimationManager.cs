using UnityEngine;

/// <summary>
/// Num grow animation. 
/// 挂载在某个UILabel上, 用来在该UILabel上置入信息的时候做动画
/// </summary>
public class NumGrowAnimationManager : MonoBehaviour {

	/// <summary>
	/// The target U I label. 需要能够拿到该UILabel的位置大小等数据,以便在该UILabel上面浮现数字增加的动画.
	/// </summary>
	public UILabel targetUILabel;

	// DebugCode
	public bool toTest;
	
	// 标记是否正在播放动画.
	public bool inAnimation;

	//　当UI动画播放期间的时候, 本script会将新收到的数据进行临时缓存, 并且当最近动画播放完成后,马上替换最新的数据.
	string targetStringCache;

	/// <summary>
	/// Inspector test hook: ticking toTest plays the animation once.
	/// </summary>
	public void Update()
	{
		if(toTest)
		{
			toTest = false;
			SetLabelWithGrowAnimation("string");
		}
	}
	
	/// <summary>
	/// Buy button, exp button用这个人, 因为buy button 和exp button并不需要动画.
	/// </summary>
	/// <param name="inputString">Input string.</param>
	public void SetLabel(string inputString)
	{
		targetUILabel.text = inputString;
		
		if(inAnimation)
		{
			
			// 当播放动画,并且需要立马更换的时候,就必须将动画强制停止,不然的话上下会出现两个框
			GetComponent<Animation>().Stop();
			inAnimation = false;
			// 如果强制scale不为1，那么也会重置.
			targetUILabel.transform.localPosition = Vector3.zero;
			targetUILabel.transform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// While inactive the text is set directly, because the animation would never finish and
	/// inAnimation would stay true. During an animation only the newest value is kept and shown
	/// when it ends.
	/// </summary>
	public void SetLabelWithGrowAnimation(string inputString)
	{

		if(!gameObject.activeInHierarchy)
		{
			targetUILabel.text = inputString;
			return;
		}
		
		if(!inAnimation)
		{
			// 对比文字信息是否相同，如果相同就不用动画,　如果不同就立马播放动画.
			if( targetUILabel.text != inputString )
			{
				
				inAnimation = true;
				targetStringCache = inputString;
				GetComponent<Animation>().Play();
			}
			
		}
		else
		{
			targetStringCache = inputString;
		}
	}
	
	/// <summary>
	/// 中途会被帧回调Call到,用来在动画播放完成之前修改Label的文字,为的就是呈现文字飞动的效果.
	/// </summary>
	public void ChangeLabel()
	{
		targetUILabel.text = targetStringCache;
	}

	/// <summary>
	/// 动画播放完成之后. 关闭标记,并更改Label文字.
	/// </summary>
	public void OnAnimationFinished()
	{
		inAnimation = false;

		ChangeLabel();
	}
}
