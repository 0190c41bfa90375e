/*
 * Drives one pooled floating combat-number popup on an NGUI label. Each Play method shows the
 * object, resets its scale and position, writes the text and picks one of three animation clips at
 * random. It then starts a one-second coroutine that hides the object again. inAnimation stays
 * true from Play until that coroutine ends, and the pool manager reuses only entries where it is
 * false.
 */
using UnityEngine;
using System.Collections;

public class ClickDamageEffect : MonoBehaviour
{
	/// <summary>
	/// Busy flag read by the pool manager; set by each Play method and cleared only by
	/// DelayedDisableGameObject.
	/// </summary>
	public bool inAnimation;
    public UILabel theValueLabel;
    public Animation theAnimation;
    public GameObject goldIcon;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (inAnimation)
		{
		}
	}

	public void PlayASkillResist(double damageValue)
	{
		gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		inAnimation = true;
		// [FF0000] is an NGUI color tag, so the number and the localized resist text render in
		// red.
		theValueLabel.text = "[FF0000]" + HelperTools.TranslateDoubleToGString(damageValue) + "(" + LSCManager.GetLS(LSInfo.技能抵抗) + ")";
        goldIcon.SetActive(false);

        // Random.Range on ints excludes 3, giving 0, 1 or 2, one clip each.
        int randomValue = Random.Range(0, 3);

		if (randomValue == 0)
		{
			theAnimation.Play(@"ClickDamageEffect");
		}
		else if (randomValue == 1)
		{
			theAnimation.Play(@"ClickDamageEffect2");
		}
		else if (randomValue == 2)
		{
			theAnimation.Play(@"ClickDamageEffect3");
		}
		
		StartCoroutine(DelayedDisableGameObject());
	}

	public void PlayASkillImmune()
	{
		gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		inAnimation = true;
		theValueLabel.text = "[FF0000]" + LSCManager.GetLS(LSInfo.技能免疫);
        goldIcon.SetActive(false);

        int randomValue = Random.Range(0, 3);

		if (randomValue == 0)
		{
			theAnimation.Play(@"ClickDamageEffect");
		}
		else if (randomValue == 1)
		{
			theAnimation.Play(@"ClickDamageEffect2");
		}
		else if (randomValue == 2)
		{
			theAnimation.Play(@"ClickDamageEffect3");
		}

		StartCoroutine(DelayedDisableGameObject());
	}

	public void PlayANormalAnimation(double damageValue)
	{
		gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		inAnimation = true;
		theValueLabel.text = HelperTools.TranslateDoubleToGString(damageValue);
        goldIcon.SetActive(false);

        int randomValue = Random.Range(0, 3);

		if (randomValue == 0)
		{
			theAnimation.Play(@"ClickDamageEffect");
		}
		else if (randomValue == 1)
		{
			theAnimation.Play(@"ClickDamageEffect2");
		}
		else if (randomValue == 2)
		{
			theAnimation.Play(@"ClickDamageEffect3");
		}

		StartCoroutine(DelayedDisableGameObject());
	}

	public void PlayAParryAnimation(double damageValue)
	{
		gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		inAnimation = true;
		// Zero or negative damage shows Miss instead of a number.
		if(damageValue > 0)
		{
			theValueLabel.text = "[FF0000]" + HelperTools.TranslateDoubleToGString(damageValue) + "(" + LSCManager.GetLS(LSInfo.格挡) + ")";
		}
		else
		{
			theValueLabel.text = "[FF0000]Miss";
		}
        goldIcon.SetActive(false);

        int randomValue = Random.Range(0, 3);

		if (randomValue == 0)
		{
			theAnimation.Play(@"ClickDamageEffect");
		}
		else if (randomValue == 1)
		{
			theAnimation.Play(@"ClickDamageEffect2");
		}
		else if (randomValue == 2)
		{
			theAnimation.Play(@"ClickDamageEffect3");
		}

		StartCoroutine(DelayedDisableGameObject());
	}

	public void PlayACriticalAnimation(double damageValue)
	{
		gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = new Vector3(0, 0, 0);
		inAnimation = true;
		theValueLabel.text = HelperTools.TranslateDoubleToGString(damageValue);
        goldIcon.SetActive(false);

        int randomValue = Random.Range(0, 3);

		if (randomValue == 0)
		{
			// Criticals use the separate ClickDamageCriticalEffect clip set.
			theAnimation.Play(@"ClickDamageCriticalEffect");
		}
		else if (randomValue == 1)
		{
			theAnimation.Play(@"ClickDamageCriticalEffect2");
		}
		else if (randomValue == 2)
		{
			theAnimation.Play(@"ClickDamageCriticalEffect3");
		}
		// Criticals also start a camera shake through ShakeCamera.
		ShakeCamera.AttachShakeCamera(0.5f, 10);
		StartCoroutine(DelayedDisableGameObject());
	}

	public void PlayAGoldAnimation(double goldValue, bool isCritical)
	{
		gameObject.SetActive(true);
        transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = Vector3.zero;
        inAnimation = true;
		theValueLabel.text = HelperTools.TranslateDoubleToGString(goldValue);
		goldIcon.SetActive(true);

        if (goldIcon != null)
        {
            // Places the icon left of the text by half its printed width times the label's own
            // scale: width 120 at scale 0.5 gives x = -30.
            goldIcon.transform.localPosition = new Vector3(-1 * (theValueLabel.printedSize.x / 2.0f) * theValueLabel.transform.localScale.x, 0, 0);
        }

        int randomValue = Random.Range(0, 3);

        if (randomValue == 0)
        {
            // Gold uses the same random slot but switches to the critical clip variant when
            // isCritical is set.
            if (isCritical)
            {
                theAnimation.Play(@"ClickDamageCriticalEffect");
            }
            else
            {
                theAnimation.Play(@"ClickDamageEffect");
            }
        }
        else if (randomValue == 1)
        {
            if (isCritical)
            {
                theAnimation.Play(@"ClickDamageCriticalEffect2");
            }
            else
            {
                theAnimation.Play(@"ClickDamageEffect2");
            }
            
        }
        else if (randomValue == 2)
        {
            if (isCritical)
            {
                theAnimation.Play(@"ClickDamageCriticalEffect3");
            }
            else
            {
                theAnimation.Play(@"ClickDamageEffect3");
            }
        }


        StartCoroutine(DelayedDisableGameObject());
	}

	/// <summary>
	/// After one second the object is hidden and inAnimation cleared, which frees it for reuse by
	/// the pool.
	/// </summary>
	IEnumerator DelayedDisableGameObject()
	{
		yield return new WaitForSeconds(1.0f);
		gameObject.SetActive(false);
		inAnimation = false;
	}
}
