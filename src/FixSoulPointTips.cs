/*
 * One point on the light path, with three mutually exclusive state marks, a tips object, a static
 * glow and a one-shot burst that hides itself 1.5 seconds after playing.
 */
using UnityEngine;
using System.Collections;

public class FixSoulPointTips : MonoBehaviour {
	public GameObject activatedTalentMark;	//已激活标志 光
	public GameObject frontierTalentMark;	//边界标志，正在进行升级 光
	public GameObject lockedTalentMark; 	//被锁标志,还不能点亮 光

	public GameObject tipsShowObj;

	public GameObject			staticFx;//静态光晕

	public ParticleSystem		BoomLightFx;//爆炸的光


	public void SetToActivatedVersion()
	{
		// Each Set method turns on exactly one of the three marks.
		activatedTalentMark.SetActive(true);
		frontierTalentMark.SetActive(false);
		lockedTalentMark.SetActive(false);
	}

	public void SetToFrontierVersion()
	{
		activatedTalentMark.SetActive(false);
		frontierTalentMark.SetActive(true);
		lockedTalentMark.SetActive(false);
	}

	public void SetToLockedVersion()
	{
		activatedTalentMark.SetActive(false);
		frontierTalentMark.SetActive(false);
		lockedTalentMark.SetActive(true);
	}

	//-------------------------------------Click events---------------------------------
		
	//FYI tips是 如何获取
	public void OnTipsShowClick()
	{
		tipsShowObj.gameObject.SetActive(true);
	}
	
	public void HideTipsShow()
	{
		tipsShowObj.gameObject.SetActive(false);
	}
	
	public void ShowStaticFx()
	{
		staticFx.SetActive(true);
	}
	
	public void HideStaticFx()
	{
		staticFx.SetActive(false);
	}
	
	
	public void Boooom()
	{
		BoomLightFx.gameObject.SetActive(true);
		BoomLightFx.Play ();
		
		// StartCoroutine needs this GameObject to be active. The delayed hide still runs even if
		// the burst was hidden earlier by another call.
		StartCoroutine (DelayedHideBoomLightGO ());
	}
	
	public void HideBoomLight()
	{
		BoomLightFx.gameObject.SetActive (false);
	}
	
	private IEnumerator DelayedHideBoomLightGO ()
	{
		yield return new WaitForSeconds (1.5f);
		HideBoomLight ();
	}
}
