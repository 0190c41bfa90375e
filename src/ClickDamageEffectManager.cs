/*
 * Pools the floating damage popups and the click-slash particle effects and hands them out on each
 * hit. Every PopUp method takes the first ClickDamageEffect whose inAnimation is false and plays
 * the matching variant. The damage variants also place a slash effect at the mouse position. When
 * no popup is free, the pool grows by initialPoolSize entries but that hit shows no number. A
 * slash effect counts as free while inactive and is hidden again one second after use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ClickDamageEffectManager : MonoBehaviour
{
	public GameObject clickDamageEffectRoot;
	public GameObject clickDamageEffectPrefab;

	public GameObject getItemEffectPrefab;
	public GameObject getGoldEffectPrefab;
    public GameObject getEXPEffectPrefab;
	public Transform getItemEffectRoot;

	/// <summary>
	/// Size of every pool growth step, both at Start and each time a pool runs dry; at 0 nothing is
	/// ever created.
	/// </summary>
	public int initialPoolSize;
	public List<ClickDamageEffect> clickDamageEffectPool = new List<ClickDamageEffect>();
	public List<GameObject> clickSlashEffectPool = new List<GameObject>();

	void Start()
	{
		PrepareClickDamageEffectPool();
		PrepareClickSlashEffectPool();
	}

	void Update()
	{
	}

    /// <summary>
    /// Destroys only the slash pool. The next CreateHitSlash rebuilds it from the player's current
    /// click effect prefab name.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < clickSlashEffectPool.Count; i++)
        {
            Destroy(clickSlashEffectPool[i].gameObject);
        }
        clickSlashEffectPool.Clear();
    }

	public void PopUpASkillResist(double damageValue)
	{
		bool isAbleToUse = false;

		for (int i = 0; i < clickDamageEffectPool.Count; i++)
		{
			if (!clickDamageEffectPool[i].inAnimation)
			{
				isAbleToUse = true;
				clickDamageEffectPool[i].PlayASkillResist(damageValue);
				return;
			}
		}

		// Reached only when every entry is busy: the pool is extended for later calls, and this
		// popup is not shown.
		if (!isAbleToUse)
		{
			PrepareClickDamageEffectPool();
		}
	}

    public void PopUpASkillImmune()
    {
        bool isAbleToUse = false;

        for (int i = 0; i < clickDamageEffectPool.Count; i++)
        {
            if (!clickDamageEffectPool[i].inAnimation)
            {
                isAbleToUse = true;
                clickDamageEffectPool[i].PlayASkillImmune();
                return;
            }
        }

        if (!isAbleToUse)
        {
            PrepareClickDamageEffectPool();
        }
    }

    public void PopUpAClickDamage(double damageValue)
	{
		bool isAbleToUse = false;

		for (int i = 0; i < clickDamageEffectPool.Count; i++)
		{
			if (!clickDamageEffectPool[i].inAnimation)
			{
				isAbleToUse = true;
				clickDamageEffectPool[i].PlayANormalAnimation(damageValue);
				// Damage popups also spawn a slash; the resist and immune popups do not.
				CreateHitSlash();
				return;
			}
		}

		if (!isAbleToUse)
		{
			PrepareClickDamageEffectPool();
		}
	}

	public void PopUpAGoldClickDamage(double damageValue, bool isCritical)
	{
		bool isAbleToUse = false;

		for (int i = 0; i < clickDamageEffectPool.Count; i++)
		{
			if (!clickDamageEffectPool[i].inAnimation)
			{
				isAbleToUse = true;
				clickDamageEffectPool[i].PlayAGoldAnimation(damageValue, isCritical);
				CreateHitSlash();
				return;
			}
		}

		if (!isAbleToUse)
		{
			PrepareClickDamageEffectPool();
		}
	}

	public void PopUpACriticalClickDamage(double damageValue)
	{
		bool isAbleToUse = false;

		for (int i = 0; i < clickDamageEffectPool.Count; i++)
		{
			if (!clickDamageEffectPool[i].inAnimation)
			{
				isAbleToUse = true;
				clickDamageEffectPool[i].PlayACriticalAnimation(damageValue);
				CreateHitSlash();
				return;
			}
		}

		if (!isAbleToUse)
		{
			PrepareClickDamageEffectPool();
		}
	}

	public void PopUpAParryClickeDamage(double damageValue)
	{
		bool isAbleToUse = false;

		for (int i = 0; i < clickDamageEffectPool.Count; i++)
		{
			if (!clickDamageEffectPool[i].inAnimation)
			{
				isAbleToUse = true;
				clickDamageEffectPool[i].PlayAParryAnimation(damageValue);
				CreateHitSlash();
				return;
			}
		}

		if (!isAbleToUse)
		{
			PrepareClickDamageEffectPool();
		}
	}

	/// <summary>
	/// Unlike a popup, a slash is not dropped when the pool is full: after growing the pool it
	/// tries once more with the new inactive entries.
	/// </summary>
	public void CreateHitSlash()
	{
		if (!CreateHitSlashImpl())
		{
			PrepareClickSlashEffectPool();
			CreateHitSlashImpl();
		}
	}

	private bool CreateHitSlashImpl()
	{
		for (int i = 0; i < clickSlashEffectPool.Count; i++)
		{
			if (!clickSlashEffectPool[i].activeSelf)
			{
				clickSlashEffectPool[i].SetActive(true);

                if (clickSlashEffectPool[i].GetComponent<ParticleSystem>() != null)
                {
                    clickSlashEffectPool[i].GetComponent<ParticleSystem>().Play();
                }

				// Converts screen pixels to an offset from the screen center. On 1920x1080, a
				// click at (1000, 600) gives (40, 60, 0). Screen.width and Screen.height are
				// halved with integer division.
				clickSlashEffectPool[i].transform.localPosition = Input.mousePosition - new Vector3(Screen.width / 2, Screen.height / 2, 0);
				
				StartCoroutine(DelayedDeActiveClickSlashGO(clickSlashEffectPool[i]));

				return true;
			}
		}

		return false;
	}

	IEnumerator DelayedDeActiveClickSlashGO(GameObject targetClickSlashGO)
	{
		yield return new WaitForSeconds(1.0f);

		// The slash may have been destroyed by Clear during the wait.
		if (targetClickSlashGO != null)
		{
			targetClickSlashGO.SetActive(false);
		}
	}

	private void PrepareClickDamageEffectPool()
	{
		List<ClickDamageEffect> tempCreatedGOList = new List<ClickDamageEffect>();

		for (int i = 0; i < initialPoolSize; i++)
		{
			ClickDamageEffect instantiatedPrefab = NGUITools.AddChild(clickDamageEffectRoot, clickDamageEffectPrefab).GetComponent<ClickDamageEffect>();
			instantiatedPrefab.gameObject.name = clickDamageEffectPrefab.name;
			tempCreatedGOList.Add(instantiatedPrefab);
		}

		clickDamageEffectPool.AddRange(tempCreatedGOList);
	}

	private void PrepareClickSlashEffectPool()
	{
		List<GameObject> tempCreatedGOList = new List<GameObject>();
		string clickEffectPrefabName = GameData.Instance.playerInfo.GetPlayerClickEffectPrefabName();
		GameObject prefabGO = HelperTools.NewSkillParticle(clickEffectPrefabName);
		// The template is deactivated first so every clone starts inactive and counts as free in
		// CreateHitSlashImpl; the template itself is destroyed after cloning.
		prefabGO.SetActive(false);

        for (int i = 0; i < initialPoolSize; i++)
		{
            GameObject instantiatedGO = NGUITools.AddChild(clickDamageEffectRoot, prefabGO);
            instantiatedGO.name = "Attack_Hit";
			tempCreatedGOList.Add(instantiatedGO);
		}

		Destroy(prefabGO);
		clickSlashEffectPool.AddRange(tempCreatedGOList);
	}

	/// <summary>
	/// Pooled popups are only hidden and stay in the pool, while every spawned child of
	/// getItemEffectRoot is destroyed.
	/// </summary>
	public void ClearClickDamageEffectPool()
	{
		for (int i = 0; i < clickDamageEffectPool.Count; i++)
		{
			clickDamageEffectPool[i].gameObject.SetActive(false);
		}

		List<GameObject> tempList = new List<GameObject>();

		for (int i = 0; i < getItemEffectRoot.childCount; i++)
		{
			tempList.Add(getItemEffectRoot.GetChild(i).gameObject);
		}

		for (int i = 0; i < tempList.Count; i++)
		{
			Destroy(tempList[i]);
		}
	}

	/// <summary>
	/// Spawns a one-off particle at the center of the popup root that destroys itself after
	/// duration seconds; the returned reference becomes invalid after that.
	/// </summary>
	public GameObject CreateSkillParticle(string particleName, float duration)
	{
		GameObject newSkillParticleGO = HelperTools.NewSkillParticle(particleName);
		newSkillParticleGO.transform.parent = clickDamageEffectRoot.transform;
		newSkillParticleGO.transform.localPosition = new Vector3(0, 0, 0);
        newSkillParticleGO.transform.localScale = new Vector3(1, 1, 1);
		Destroy(newSkillParticleGO, duration);

		return newSkillParticleGO;
	}
}
