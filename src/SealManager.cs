/*
 * Tracks one seal's remaining power and shows it as sealSprite's alpha. ApplySealPower starts a
 * seal when none is active and adds to it when the same skill ID comes again; a different skill ID
 * is ignored. openSeal drains power and, at zero, clears the seal by setting skillID to -1, so the
 * next ApplySealPower starts a fresh seal.
 */
using UnityEngine;

/// <summary>
/// 封印器管理类,在battlemanager当中
/// </summary>
public class SealManager : MonoBehaviour
{
	/// <summary>
	/// 封印显示
	/// </summary>
	public UISprite sealSprite;

	private float maxSealPower;

	private float recentSealPower;

	private int skillID;

	/// <summary>
	/// 清空封印
	/// </summary>
	public void Clear()
	{
		maxSealPower = 0;
		recentSealPower = 0;
		skillID = 0;

		sealSprite.alpha = 0;
		sealSprite.gameObject.SetActive(false);
	}

	/// <summary>
	/// 应用封印力量伤害
	/// </summary>
	public void ApplySealPower(int inputSkillID, float inputSealPower)
	{
		if (skillID > 0)
		{
			//如果传入的是同一结界的话
			if (inputSkillID == skillID)
			{
				maxSealPower += inputSealPower;
				recentSealPower += inputSealPower;
			}
		}
		else
		{
			maxSealPower = inputSealPower;
			recentSealPower = inputSealPower;
			skillID = inputSkillID;
		}

		ApplySealPowerOnUISprite();
	}

	/// <summary>
	/// 是否在封印
	/// </summary>
	public bool IsInSeal()
	{
		if (skillID>0&&recentSealPower>0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// 开启结界
	/// </summary>
	public void openSeal(float power)
	{
		recentSealPower -= power;
		recentSealPower=Mathf.Max(recentSealPower,0);
		ApplySealPowerOnUISprite();
		if (recentSealPower<=0)
		{
			recentSealPower = 0;
			maxSealPower = 0;
			skillID = -1;
		}
	}

	/// <summary>
	/// 应用unisprite表现
	/// </summary>
	private void ApplySealPowerOnUISprite()
	{
		if (skillID > 0 && recentSealPower > 0)
		{
			sealSprite.gameObject.SetActive(true);
			// Alpha is the share of power left: max 100 with 25 remaining gives 0.25.
			sealSprite.alpha = recentSealPower/maxSealPower;
		}
		else
		{
			sealSprite.gameObject.SetActive(false);
		}
	}
}
