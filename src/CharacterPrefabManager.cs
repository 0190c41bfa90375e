/*
 * Keeps a cache of pre-built character instances, one per combination of character prefab and
 * optional left and right weapon, parked inactive under a root object. Init creates that root and
 * must run before any Prepare call, and PrepareCharacterPrefab builds the missing instances.
 * GetCharacterPrefab activates and hands out the cached instance itself, not a copy.
 * ReturnCharacterPrefab puts it back under the root and hides it. ClearCharacterPrefab destroys
 * the root and empties the cache so Init can run again.
 */
using UnityEngine;
using System.Collections.Generic;


public class CharacterPrefabManager : MonoBehaviour
{
	bool isInit;

	public GameObject characterPrefabTemplateRootGO;
	/// <summary>
	/// Cache keys in the order they were first prepared; the missing-key fallback and
	/// GetRandomCharacterPrefab pick from here.
	/// </summary>
	List<string> nameList = new List<string>();
	Dictionary<string, GameObject> nameGODic = new Dictionary<string, GameObject>();
	/// <summary>
	/// Scale each instance had right after HelperTools.NewHero, captured before it was parented
	/// under the root.
	/// </summary>
	Dictionary<string, Vector3> nameLocalScaleDic = new Dictionary<string, Vector3>();


	public CharacterPrefabManager()
	{
	}

	public void Init()
	{
		// The guard stops repeated Init calls from creating a second root; ClearCharacterPrefab
		// resets it.
		if (!isInit)
		{
			isInit = true;
			characterPrefabTemplateRootGO = new GameObject();
			characterPrefabTemplateRootGO.transform.parent = transform;
			characterPrefabTemplateRootGO.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            characterPrefabTemplateRootGO.name = "characterPrefabTemplateRoot";
		}
	}

	public void PrepareCharacterPrefab(List<string> characterPrefabNameList)
	{
		List<string> leftWeaponPrefabNameList = new List<string>();
		List<string> rightWeaponPrefabNameList = new List<string>();

		// Pads with empty weapon names, so every character gets the no-weapon key form name__.
		for (int i = 0; i < characterPrefabNameList.Count; i++)
		{
			leftWeaponPrefabNameList.Add(string.Empty);
			rightWeaponPrefabNameList.Add(string.Empty);
		}

		PrepareCharacterPrefab(characterPrefabNameList, leftWeaponPrefabNameList, rightWeaponPrefabNameList);
	}

	/// <summary>
	/// The weapon lists are read in step with the names, so each must be at least as long as
	/// characterPrefabNameList.
	/// </summary>
	public void PrepareCharacterPrefab(List<string> characterPrefabNameList, List<string> leftWeaponPrefabNameList, List<string> rightWeaponPrefabNameList)
	{
		for (int i = 0; i < characterPrefabNameList.Count; i++)
		{
			PrepareCharacterPrefab(characterPrefabNameList[i], leftWeaponPrefabNameList[i], rightWeaponPrefabNameList[i]);
		}
	}

	public void PrepareCharacterPrefab(string characterPrefabName)
	{
		PrepareCharacterPrefab(characterPrefabName, string.Empty, string.Empty);
	}

	public void PrepareCharacterPrefab(string characterPrefabName, string leftWeaponPrefabName, string rightWeaponPrefabName)
	{
		// The key joins all three names with underscores; Knight, Sword and an empty right weapon
		// give Knight_Sword_. Fetching and returning must use this same key.
		string finalCharacterPrefabName = characterPrefabName + "_" + leftWeaponPrefabName + "_" + rightWeaponPrefabName;

		// Combinations already prepared are skipped, so duplicates in the input create nothing
		// new.
		if (!nameGODic.ContainsKey(finalCharacterPrefabName))
		{
			GameObject tempPrefab = null;
			tempPrefab = HelperTools.NewHero(characterPrefabName);
			nameLocalScaleDic.Add(finalCharacterPrefabName, tempPrefab.transform.localScale);

			tempPrefab.transform.parent = characterPrefabTemplateRootGO.transform;
			tempPrefab.transform.localPosition = new Vector3(0, 0, 0);
			tempPrefab.transform.localRotation = Quaternion.identity;
			// The instance stays hidden until GetCharacterPrefab hands it out.
			tempPrefab.SetActive(false);

			if (leftWeaponPrefabName != string.Empty)
			{
				GameObject tempEquipmentGO = PutOnEquip(tempPrefab.transform, leftWeaponPrefabName, "Fx-LHand");
			}

			if (rightWeaponPrefabName != string.Empty)
			{
				GameObject tempEquipmentGO = PutOnEquip(tempPrefab.transform, rightWeaponPrefabName, "Fx-RHand");
			}

			nameList.Add(finalCharacterPrefabName);
			nameGODic.Add(finalCharacterPrefabName, tempPrefab);
		}
	}

	/// <summary>
	/// Parents a new equipment object to the named bone and zeroes its local position, rotation and
	/// scale, so it sits exactly on that bone.
	/// </summary>
	private GameObject PutOnEquip(Transform rootTransform, string equipmentObjName, string targetBoneName)
	{
		GameObject instantiatedGO = HelperTools.NewEquipObj(equipmentObjName);
		UnityEngine.Transform targetTransform = HelperTools.FindChildTransform(rootTransform, targetBoneName);
		instantiatedGO.transform.parent = targetTransform;
		instantiatedGO.transform.localPosition = UnityEngine.Vector3.zero;
		instantiatedGO.transform.localEulerAngles = UnityEngine.Vector3.zero;
		instantiatedGO.transform.localScale = UnityEngine.Vector3.one;

		return instantiatedGO;
	}

	public void ClearCharacterPrefab()
	{
		if (characterPrefabTemplateRootGO != null)
		{
			// Destroying the root also destroys every cached instance still parented under it.
			Destroy(characterPrefabTemplateRootGO);
			isInit = false;
		}

		nameList.Clear();
		nameGODic.Clear();
		nameLocalScaleDic.Clear();
	}

	public CharacterPrefabInfoSet GetCharacterPrefab(int monsterID)
	{
		if (monsterID < nameList.Count)
		{
			return GetCharacterPrefab(nameList[monsterID]);
		}
		else
		{
			Debug.LogWarning("OutOfRange");
			return GetCharacterPrefab(nameList[nameList.Count - 1]);
		}
	}

	public class CharacterPrefabInfoSet
	{
		public GameObject targetCharacterPrefab;
		public Vector3 loaclScale;
	}

	/// <summary>
	/// Key of the last instance handed out, used by the parameterless ReturnCharacterPrefab.
	/// </summary>
	string recentOperatingCharacterPrefabName;
	public CharacterPrefabInfoSet GetCharacterPrefab(string targetCharacterPrefabName)
	{
		return GetCharacterPrefab(targetCharacterPrefabName, string.Empty, string.Empty);
	}

	public CharacterPrefabInfoSet GetCharacterPrefab(string targetCharacterPrefabName, string leftWeaponPrefabName, string rightWeaponPrefabName)
	{
		CharacterPrefabInfoSet tempSet = new CharacterPrefabInfoSet();
		string finalCharacterPrefabName = targetCharacterPrefabName + "_" + leftWeaponPrefabName + "_" + rightWeaponPrefabName;
		recentOperatingCharacterPrefabName = finalCharacterPrefabName;

		if (nameGODic.ContainsKey(finalCharacterPrefabName))
		{
			nameGODic[finalCharacterPrefabName].SetActive(true);
			tempSet.targetCharacterPrefab = nameGODic[finalCharacterPrefabName];
			tempSet.loaclScale = nameLocalScaleDic[finalCharacterPrefabName];

			return tempSet;
		}
		else
		{
			// For an unknown key it logs an error and falls back to the first prepared entry, so
			// nameList must not be empty here.
			recentOperatingCharacterPrefabName = nameList[0];
			nameGODic[recentOperatingCharacterPrefabName].SetActive(true);
			Debug.LogError("CharacterPrefabManager CannotFind target characterPrefabName = -->|" + finalCharacterPrefabName + "|<--");
			tempSet.targetCharacterPrefab = nameGODic[recentOperatingCharacterPrefabName];
			tempSet.loaclScale = nameLocalScaleDic[recentOperatingCharacterPrefabName];

			return tempSet;
		}
	}

	public CharacterPrefabInfoSet GetRandomCharacterPrefab()
	{
		CharacterPrefabInfoSet tempSet = new CharacterPrefabInfoSet();
		// Random.Range with int bounds excludes the maximum, so any index from 0 to Count-1 can be
		// picked.
		int pickedIndex = Random.Range(0, nameList.Count);
		recentOperatingCharacterPrefabName = nameList[pickedIndex];
		nameGODic[recentOperatingCharacterPrefabName].SetActive(true);
		tempSet.targetCharacterPrefab = nameGODic[recentOperatingCharacterPrefabName];
		tempSet.loaclScale = nameLocalScaleDic[recentOperatingCharacterPrefabName];

		return tempSet;
	}

	public void ReturnCharacterPrefab()
	{
		// This is null until something has been handed out. After that it returns the last
		// instance handed out, even if that one was already returned.
		if (recentOperatingCharacterPrefabName != null)
		{
			ReturnCharacterPrefab(recentOperatingCharacterPrefabName);
		}
	}

	public void ReturnCharacterPrefab(string targetCharacterPrefabName)
	{
		// Expects the full key as built by PrepareCharacterPrefab, not the bare character name.
		string finalCharacterPrefabName = targetCharacterPrefabName;

		if (nameGODic.ContainsKey(finalCharacterPrefabName))
		{
			// Reparenting first pulls the instance back from wherever the caller placed it; then
			// it is hidden and its position reset.
			nameGODic[finalCharacterPrefabName].transform.parent = characterPrefabTemplateRootGO.transform;
			nameGODic[finalCharacterPrefabName].SetActive(false);
			nameGODic[finalCharacterPrefabName].transform.localPosition = new Vector3(0, 0, 0);
		}
	}
}
