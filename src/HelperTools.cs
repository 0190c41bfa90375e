/*
 * Static helpers shared across the game's UI and battle code, with no instance state. The prefab
 * and texture loaders choose between Resources and lower-cased ".ab" asset-bundle paths through
 * GameDefine.assetbundleMode, and most have a fallback for missing assets. The formatting helpers
 * turn large numbers, millisecond times and ids for rarity, type, slot or effect into display
 * strings, using the config managers and LSCManager localized strings. The gating and navigation
 * helpers check function unlocks, show error or lock pop-ups through UIMain or BattleManager, and
 * route achievement types to UI states. Two static fields hold shared state: targetFunctionIDCache
 * and the circular equipment-slot order in weaponTypeList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HelperTools
{
	/// <summary>
	/// Pairs a difficulty config key with a drop level (3 for the item itself, 1 for its crack
	/// counterpart) while FindOutAllDifficultyCanDropTarget collects matches.
	/// </summary>
	public class DropDifficultyStruct
	{
		public int difficulty;

		public int dropLevel;

		public DropDifficultyStruct(int inputDifficulty, int inputDropLevel)
		{
			difficulty = inputDifficulty;
			dropLevel = inputDropLevel;
		}

		/// <summary>
		/// Gives "difficulty:dropLevel", for example "25:3"; it is used only to build the debug log
		/// of matches.
		/// </summary>
		public override string ToString()
		{
			return difficulty.ToString() + ":" + dropLevel.ToString();
		}
	}

	/// <summary>
	/// Equipment type numbers 1 to 10; weaponTypeList below arranges these same ten values in a
	/// circular browsing order.
	/// </summary>
	public const int WEAPON_TYPE_FIRSTWEAPON = 1;

	public const int WEAPON_TYPE_RING = 2;

	public const int WEAPON_TYPE_NECKLACE = 3;

	public const int WEAPON_TYPE_GLOVES = 4;

	public const int WEAPON_TYPE_SECONDWEAPON = 5;

	public const int WEAPON_TYPE_ARMOUR = 6;

	public const int WEAPON_TYPE_PANTS = 7;

	public const int WEAPON_TYPE_SHOES = 8;

	public const int WEAPON_TYPE_HAT = 9;

	public const int WEAPON_TYPE_SHOULDER = 10;

	/// <summary>
	/// Fixed item ids for special items. Two id ranges appear here: a 50000-series and small ids in
	/// the twenties.
	/// </summary>
	public const int RaiseStoneID = 50001;

	public const int RebornStoneID = 50002;

	public const int AwakenStoneID = 50003;

	public const int EXPBookID = 50004;

	public const int StoreDrawCardItemID = 50005;

	public const int ChallengeTicketItemID = 50006;

	public const int MysteryStoneOreID = 21;

	public const int RefreshStoneID = 22;

	public const int SoulStoneID = 23;

	public const int GuildContribution = 24;

	public const int DeathCoin = 26;

	public const int Dice = 27;

	public const int VIPCard = 28;

	public const int ControlledDice = 50017;

	public const int WishStoneID = 50007;

	/// <summary>
	/// Fixed prices and bundle sizes, plain constants with no logic attached.
	/// </summary>
	public const int equipmentRaiseStonePrice = 2;

	public const int retinueRaiseStonePrice = 2;

	public const int EXPBookPrice = 100;

	public const int EXPBookBundleQuantity = 100;

	/// <summary>
	/// Set by HandleFunctionNotUnlocked and read by AddFunctionUnlock, because the pop-up callback
	/// takes no argument; only the most recent locked function id is kept.
	/// </summary>
	private static int targetFunctionIDCache;

	/// <summary>
	/// Circular order of the ten equipment types, used to step to the previous or next slot; index
	/// 0 (type 10) and index 9 (type 8) are neighbours across the wrap.
	/// </summary>
	private static List<int> weaponTypeList = new List<int>
	{
		10,
		9,
		3,
		4,
		6,
		2,
		1,
		7,
		5,
		8
	};

	/// <summary>
	/// Instantiates a UI prefab by name. In asset-bundle mode it delegates to ABNewUI, which
	/// returns an empty GameObject on failure; in Resources mode a missing prefab returns null, so
	/// callers must handle both outcomes.
	/// </summary>
	public static GameObject NewUI(string name)
	{
		if (GameDefine.assetbundleMode)
		{
			return ABNewUI(name);
		}
		UnityEngine.Object original = Resources.Load("UIPrefab/UI/" + name);
		// Resources.Load returns null for an unknown path, so this is the only missing-asset check
		// in this branch.
		if (original == null)
		{
			UnityEngine.Debug.Log(name + " is not existed!");
			return null;
		}
		// The "as GameObject" cast gives null if the loaded asset is not a GameObject prefab.
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	public static GameObject ABNewUI(string name)
	{
		// Bundle paths are the Resources-style path plus ".ab", lower-cased, so "UIPrefab/UI/Shop"
		// becomes "uiprefab/ui/shop.ab".
		string path = ("UIPrefab/UI/" + name + ".ab").ToLower();
		UnityEngine.Object original = AssetBundleMgr.LoadObjectFromFile(path);
		if (original == null)
		{
			UnityEngine.Debug.LogError(name + " is not existed!");
			// Returns a fresh empty GameObject rather than null, so asset-bundle callers always
			// receive an object even when the bundle is missing.
			return new GameObject();
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	/// <summary>
	/// Loads from Resources only, with no asset-bundle branch; a missing particle yields an empty
	/// object named "EmptySkillParticle" so effect code can still parent or destroy it.
	/// </summary>
	public static GameObject NewSkillParticle(string name)
	{
		UnityEngine.Object original = Resources.Load("SkillParticlePrefab/" + name);
		if (original == null)
		{
			UnityEngine.Debug.Log(name + " is not existed!");
			return new GameObject("EmptySkillParticle");
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	/// <summary>
	/// The loaders from here to NewSystem share one shape: build a Resources path, log when the
	/// asset is missing, then instantiate.
	/// </summary>
	public static GameObject NewUIParticle(string name)
	{
		UnityEngine.Object original = Resources.Load("UI_ParticlePrefab/" + name);
		if (original == null)
		{
			UnityEngine.Debug.Log(name + " is not existed!");
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	public static GameObject NewScenePrefab(string name)
	{
		UnityEngine.Object original = Resources.Load("ScenePrefab/" + name);

		if (original == null)
		{
			UnityEngine.Debug.Log(name + " is not existed!");
		}

		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	public static GameObject NewEquipObj(string name)
	{
		UnityEngine.Object original = Resources.Load("WeaponPrefab/" + name);
		if (original == null)
		{
			UnityEngine.Debug.Log(name + " is not existed!");
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	public static GameObject NewSystem(string name)
	{
		UnityEngine.Object original = Resources.Load("System/" + name);
		if (original == null)
		{
			UnityEngine.Debug.Log(name + " is not existed!");
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	/// <summary>
	/// Guide prefabs come only from Resources; a missing one logs an error and returns null.
	/// </summary>
	public static GameObject NewGuide(string name)
	{
		UnityEngine.Object original = Resources.Load("UIPrefab/GuideUI/" + name);
		if (original == null)
		{
			UnityEngine.Debug.LogError(name + " is not existed!");
			return null;
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	/// <summary>
	/// Loads a character prefab; in Resources mode a missing name is replaced by the Chest_A
	/// prefab, so some model is always spawned.
	/// </summary>
	public static GameObject NewHero(string name)
	{
		if (GameDefine.assetbundleMode)
		{
			return ABNewHero(name);
		}
		UnityEngine.Object original = Resources.Load("CharacterPrefab/" + name);
		if (original == null)
		{
			UnityEngine.Debug.LogError(name + " is not existed!");
			// Fallback prefab path. If it were also missing, Instantiate would receive null.
			original = Resources.Load("CharacterPrefab/Chest_A");
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	/// <summary>
	/// Asset-bundle twin of NewHero; here a missing bundle yields an empty GameObject, not the
	/// Chest_A fallback.
	/// </summary>
	public static GameObject ABNewHero(string name)
	{
		string path = ("CharacterPrefab/" + name + ".ab").ToLower();
		UnityEngine.Object original = AssetBundleMgr.LoadObjectFromFile(path);
		if (original == null)
		{
			UnityEngine.Debug.LogError(name + " is not existed!");
			return new GameObject();
		}
		return UnityEngine.Object.Instantiate(original) as GameObject;
	}

	/// <summary>
	/// Convenience overload that always turns underscores in the target into hyphens before
	/// searching.
	/// </summary>
	public static Transform FindChildTransform(Transform parent, string targetName)
	{
		return FindChildTransform(parent, targetName, replaceUnderLine: true);
	}

	/// <summary>
	/// Depth-first search that tests the node itself before its children and returns the first
	/// match in child order, or null. An empty target name matches the starting node at once.
	/// </summary>
	public static Transform FindChildTransform(Transform parent, string targetName, bool replaceUnderLine)
	{
		if (replaceUnderLine)
		{
			// With replacement on, "Arm_L" is searched as "Arm-L", so a node literally named with
			// an underscore is found only with replaceUnderLine false. Repeating this in recursive
			// calls changes nothing, because no underscores remain.
			targetName = targetName.Replace("_", "-");
		}
		if (parent.name == targetName || targetName == string.Empty)
		{
			return parent;
		}
		int childCount = parent.childCount;
		for (int i = 0; i < childCount; i++)
		{
			// Recursion descends into each child fully before trying its next sibling, so a deep
			// match in an early child beats a shallow match in a later child.
			Transform transform = FindChildTransform(parent.GetChild(i), targetName, replaceUnderLine);
			if (transform != null)
			{
				return transform;
			}
		}
		return null;
	}

	/// <summary>
	/// Collects the whole subtree below parent, with parent itself at index 0 when contain_self is
	/// true.
	/// </summary>
	public static List<Transform> GetChildrenTransform(Transform parent, bool contain_self)
	{
		List<Transform> list = new List<Transform>();
		if (contain_self)
		{
			list.Add(parent);
		}
		GetChildrenTransform(list, parent);
		return list;
	}

	/// <summary>
	/// Post-order walk: each child's descendants are appended before the child. For P with children
	/// A (which holds A1) and B, the result is [P, A1, A, B].
	/// </summary>
	private static void GetChildrenTransform(List<Transform> list, Transform parent)
	{
		int childCount = parent.childCount;
		for (int i = 0; i < childCount; i++)
		{
			Transform child = parent.GetChild(i);
			GetChildrenTransform(list, child);
			list.Add(child);
		}
	}

	/// <summary>
	/// Compacts a positive double into groups of three digits with a unit suffix from
	/// GStringUnitConfigManager. Values of zero or below are returned with plain ToString, and
	/// values under six digits are shown in full with thousands separators.
	/// </summary>
	public static string TranslateDoubleToGString(double inputDouble)
	{
		int inputThousandNum = 0;
		int digitCount = 0;
		double scaledValue = 0.0;
		string inputString = string.Empty;
		if (inputDouble <= 0.0)
		{
			return inputDouble.ToString();
		}
		if (inputDouble > 0.0)
		{
			// Digit count of the integer part: 123456 has Log10 of about 5.09, giving 6.
			digitCount = (int)Math.Log10(inputDouble) + 1;
		}
		if (digitCount < 6)
		{
			return inputDouble.ToString("#,###");
		}
		// Number of three-digit groups removed. Digit counts 6 to 8 give 1 and 9 to 11 give 2, so
		// the scaled value keeps three to five integer digits.
		inputThousandNum = digitCount / 3 - 1;
		scaledValue = inputDouble / Math.Pow(10.0, inputThousandNum * 3);
		// Counts divisible by three get one decimal: 123456 becomes 123.456 and shows as "123.5"
		// plus the unit-1 suffix.
		if (digitCount % 3 == 0)
		{
			inputString = scaledValue.ToString("f1");
		}
		else
		{
			// Otherwise the value is rounded to an integer: 1234567 becomes 1234.567, then
			// "1,235"; 12345678 becomes "12,346", both with the unit-1 suffix.
			inputString = scaledValue.ToString("#,###");
		}
		return AssembleString(inputString, inputThousandNum);
	}

	/// <summary>
	/// Same algorithm as the double version, but in float precision.
	/// </summary>
	public static string TranslateFloatToGString(float inputFloat)
	{
		int inputThousandNum = 0;
		int digitCount = 0;
		float scaledValue = 0f;
		string inputString = string.Empty;
		if (inputFloat <= 0f)
		{
			return inputFloat.ToString();
		}
		if (inputFloat > 0f)
		{
			digitCount = (int)Mathf.Log10(inputFloat) + 1;
		}
		if (digitCount < 6)
		{
			return inputFloat.ToString("#,###");
		}
		inputThousandNum = digitCount / 3 - 1;
		scaledValue = inputFloat / Mathf.Pow(10f, inputThousandNum * 3);
		if (digitCount % 3 == 0)
		{
			inputString = scaledValue.ToString("f1");
		}
		else
		{
			// Unlike the double version, this truncates before formatting, so 1234567 becomes
			// "1,234" rather than "1,235".
			inputString = ((int)scaledValue).ToString("#,###");
		}
		return AssembleString(inputString, inputThousandNum);
	}

	/// <summary>
	/// Long version of the same scheme; the value is converted to float for the logarithm and the
	/// division, so very large longs lose low digits before scaling.
	/// </summary>
	public static string TranslateLongToGString(long inputLong)
	{
		int inputThousandNum = 0;
		int digitCount = 0;
		float scaledValue = 0f;
		string inputString = string.Empty;
		if (inputLong <= 0)
		{
			return inputLong.ToString();
		}
		if (inputLong > 0)
		{
			digitCount = (int)Mathf.Log10(inputLong) + 1;
		}
		if (digitCount < 6)
		{
			return inputLong.ToString("#,###");
		}
		inputThousandNum = digitCount / 3 - 1;
		scaledValue = (float)inputLong / Mathf.Pow(10f, inputThousandNum * 3);
		if (digitCount % 3 == 0)
		{
			inputString = scaledValue.ToString("f1");
		}
		else
		{
			inputString = ((int)scaledValue).ToString("#,###");
		}
		return AssembleString(inputString, inputThousandNum);
	}

	/// <summary>
	/// Appends the unit text that GStringUnitConfigManager holds for the given group count to the
	/// already formatted number.
	/// </summary>
	private static string AssembleString(string numPrefix, int inputThousandNum)
	{
		string result = string.Empty;
		GStringUnitConfigManager.GStringUnitConfig stringUnitNameConfig = GStringUnitConfigManager.GetStringUnitNameConfig(inputThousandNum);
		result = numPrefix + stringUnitNameConfig.GStringUnitString;
		return result;
	}

	/// <summary>
	/// Groups by four digits instead of three, but still builds the suffix through AssembleString.
	/// Negative values return raw, zero reaches the under-six-digit branch and gives "0", and
	/// values under six digits are shown with no separators.
	/// </summary>
	public static string OldTranslateLongToGString(long inputLong)
	{
		int inputWanNum = 0;
		int digitCount = 0;
		float scaledValue = 0f;
		string numPrefix = string.Empty;
		if (inputLong < 0)
		{
			return inputLong.ToString();
		}
		if (inputLong > 0)
		{
			digitCount = (int)Mathf.Log10(inputLong) + 1;
		}
		if (digitCount < 6)
		{
			return inputLong.ToString();
		}
		// Digit counts 5, 9, 13 and so on keep an integer part of five digits: 123456789 divided
		// by 10^4 gives "12345" with group count 1.
		if (digitCount % 4 == 1)
		{
			inputWanNum = digitCount / 4 - 1;
			scaledValue = (float)inputLong / Mathf.Pow(10f, inputWanNum * 4);
			int integerPart = (int)scaledValue;
			numPrefix = integerPart.ToString();
		}
		else if (digitCount % 4 == 2 || digitCount % 4 == 3)
		{
			// Digit counts 6 and 7 (also 10, 11 and so on) keep two decimals: 123456 gives "12.35"
			// and 1234567 gives "123.46", both with group count 1.
			inputWanNum = digitCount / 4;
			scaledValue = (float)inputLong / Mathf.Pow(10f, inputWanNum * 4);
			numPrefix = scaledValue.ToString("f2");
		}
		else if (digitCount % 4 == 0)
		{
			// Digit counts divisible by four keep four integer digits: 12345678 gives "1234" with
			// group count 1.
			inputWanNum = digitCount / 4 - 1;
			scaledValue = (float)inputLong / Mathf.Pow(10f, inputWanNum * 4);
			numPrefix = ((int)scaledValue).ToString();
		}
		return AssembleString(numPrefix, inputWanNum);
	}

	/// <summary>
	/// Builds a suffix from four-digit group counts: an odd count adds one LSInfo.万 string, and
	/// each pair adds one LSInfo.亿 string. A count of 3 gives one of each, and 4 gives two LSInfo.亿
	/// strings.
	/// </summary>
	private static string OldAssembleString(string numPrefix, int inputWanNum)
	{
		int yiCount = inputWanNum / 2;
		int wanRemainder = inputWanNum % 2;
		string text = string.Empty;
		if (wanRemainder > 0)
		{
			text += LSCManager.GetLS(LSInfo.万);
		}
		for (int i = 0; i < yiCount; i++)
		{
			text += LSCManager.GetLS(LSInfo.亿);
		}
		return numPrefix + text;
	}

	/// <summary>
	/// Maps gem colour ids 1 to 7 to sprite colour names; any other id gives an empty string.
	/// </summary>
	public static string GetGemSlotBackSpriteName(int inputColor)
	{
		if (inputColor == 1)
		{
			return "Green";
		}
		if (inputColor == 2)
		{
			return "Red";
		}
		if (inputColor == 3)
		{
			return "White";
		}
		if (inputColor == 4)
		{
			return "Yellow";
		}
		if (inputColor == 5)
		{
			return "Orange";
		}
		if (inputColor == 6)
		{
			return "Purple";
		}
		if (inputColor == 7)
		{
			return "Blue";
		}
		return string.Empty;
	}

	public static string GetEquipmentRaritySpriteName(C_Weapon targetWeapon)
	{
		return GetEquipmentRaritySpriteName(targetWeapon.rank);
	}

	/// <summary>
	/// Ids 1 to 8 each have their own colour; 9 to 14 reuse the colours of 1 to 6; every other id,
	/// including 15, falls back to "White".
	/// </summary>
	public static string GetRarityName(int rarity)
	{
		if (rarity == 1)
		{
			return "White";
		}
		if (rarity == 2)
		{
			return "Green";
		}
		if (rarity == 3)
		{
			return "Blue";
		}
		if (rarity == 4)
		{
			return "Yellow";
		}
		if (rarity == 5)
		{
			return "Purple";
		}
		if (rarity == 6)
		{
			return "Orange";
		}
		if (rarity == 7)
		{
			return "Red";
		}
		if (rarity == 8)
		{
			return "Pink";
		}
		if (rarity == 9)
		{
			return "White";
		}
		if (rarity == 10)
		{
			return "Green";
		}
		if (rarity == 11)
		{
			return "Blue";
		}
		if (rarity == 12)
		{
			return "Yellow";
		}
		if (rarity == 13)
		{
			return "Purple";
		}
		if (rarity == 14)
		{
			return "Orange";
		}
		return "White";
	}

	/// <summary>
	/// Returns the localized rarity label wrapped in an NGUI-style colour tag, "[RRGGBB]" before
	/// and "[-]" after. Ids 1 to 15 each have their own colour, and those colours match
	/// AssembleEquimentName and TranslateRankIDToAwesomeName.
	/// </summary>
	public static string GetRarityChineseName(int rarity)
	{
		if (rarity == 1)
		{
			return "[FFFFFF]" + LSCManager.GetLS(LSInfo.普通) + "[-]";
		}
		if (rarity == 2)
		{
			return "[00FF00]" + LSCManager.GetLS(LSInfo.优秀) + "[-]";
		}
		if (rarity == 3)
		{
			return "[00DCFF]" + LSCManager.GetLS(LSInfo.精良) + "[-]";
		}
		if (rarity == 4)
		{
			return "[FFFF00]" + LSCManager.GetLS(LSInfo.非凡) + "[-]";
		}
		if (rarity == 5)
		{
			return "[B400FF]" + LSCManager.GetLS(LSInfo.史诗) + "[-]";
		}
		if (rarity == 6)
		{
			return "[FF8200]" + LSCManager.GetLS(LSInfo.传奇) + "[-]";
		}
		if (rarity == 7)
		{
			return "[FF0000]" + LSCManager.GetLS(LSInfo.无双) + "[-]";
		}
		if (rarity == 8)
		{
			return "[FF6496]" + LSCManager.GetLS(LSInfo.绝世) + "[-]";
		}
		if (rarity == 9)
		{
			return "[D3D4D5]" + LSCManager.GetLS(LSInfo.梦幻) + "[-]";
		}
		if (rarity == 10)
		{
			return "[ABCD03]" + LSCManager.GetLS(LSInfo.元初) + "[-]";
		}
		if (rarity == 11)
		{
			return "[B1EEF6]" + LSCManager.GetLS(LSInfo.混沌) + "[-]";
		}
		if (rarity == 12)
		{
			return "[F5D96C]" + LSCManager.GetLS(LSInfo.天工) + "[-]";
		}
		if (rarity == 13)
		{
			return "[C94E97]" + LSCManager.GetLS(LSInfo.至尊) + "[-]";
		}
		if (rarity == 14)
		{
			return "[E59100]" + LSCManager.GetLS(LSInfo.不朽) + "[-]";
		}
		if (rarity == 15)
		{
			return "[C21230]" + LSCManager.GetLS(LSInfo.逆天) + "[-]";
		}
		// Any id outside 1 to 15 gets white and the LSInfo.未知 label.
		return "[FFFFFF]" + LSCManager.GetLS(LSInfo.未知);
	}

	/// <summary>
	/// Turns an equipment rank into an item-frame sprite name through the rank config's
	/// rarityColorID, following the same colour cycle as GetRarityName: 9 to 14 repeat 1 to 6, and
	/// unknown ids use "ItemBack_White".
	/// </summary>
	public static string GetEquipmentRaritySpriteName(int rank)
	{
		EquipmentConfigManger.EquipmentRankConfig equipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(rank);

		if (equipmentRankConfig.rarityColorID == 1)
		{
			return "ItemBack_White";
		}
		if (equipmentRankConfig.rarityColorID == 2)
		{
			return "ItemBack_Green";
		}
		if (equipmentRankConfig.rarityColorID == 3)
		{
			return "ItemBack_Blue";
		}
		if (equipmentRankConfig.rarityColorID == 4)
		{
			return "ItemBack_Yellow";
		}
		if (equipmentRankConfig.rarityColorID == 5)
		{
			return "ItemBack_Purple";
		}
		if (equipmentRankConfig.rarityColorID == 6)
		{
			return "ItemBack_Orange";
		}
		if (equipmentRankConfig.rarityColorID == 7)
		{
			return "ItemBack_Red";
		}
		if (equipmentRankConfig.rarityColorID == 8)
		{
			return "ItemBack_Pink";
		}
		if (equipmentRankConfig.rarityColorID == 9)
		{
			return "ItemBack_White";
		}
		if (equipmentRankConfig.rarityColorID == 10)
		{
			return "ItemBack_Green";
		}
		if (equipmentRankConfig.rarityColorID == 11)
		{
			return "ItemBack_Blue";
		}
		if (equipmentRankConfig.rarityColorID == 12)
		{
			return "ItemBack_Yellow";
		}
		if (equipmentRankConfig.rarityColorID == 13)
		{
			return "ItemBack_Purple";
		}
		if (equipmentRankConfig.rarityColorID == 14)
		{
			return "ItemBack_Orange";
		}
		return "ItemBack_White";
	}

	/// <summary>
	/// Colours an equipment name by the rank's rarityColorID and appends the rank config's suffix.
	/// For rarityColorID 3 and suffix "+2", "Sword" becomes "[00DCFF]Sword+2".
	/// </summary>
	public static string AssembleEquimentName(int rankID, string equipmentName)
	{
		EquipmentConfigManger.EquipmentRankConfig equipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(rankID);

		if (equipmentRankConfig.rarityColorID == 1)
		{
			return "[FFFFFF]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 2)
		{
			return "[00FF00]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 3)
		{
			return "[00DCFF]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 4)
		{
			return "[FFFF00]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 5)
		{
			return "[B400FF]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 6)
		{
			return "[FF8200]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 7)
		{
			return "[FF0000]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 8)
		{
			return "[FF6496]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 9)
		{
			return "[D3D4D5]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 10)
		{
			return "[ABCD03]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 11)
		{
			return "[B1EEF6]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 12)
		{
			return "[F5D96C]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 13)
		{
			return "[C94E97]" + equipmentName + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 14)
		{
			return "[E59100]" + equipmentName + equipmentRankConfig.suffix;
		}
		// Colour ids outside 1 to 14 get white and a literal "+0" instead of the config suffix.
		return "[FFFFFF]" + equipmentName + "+0";
	}

	/// <summary>
	/// Like AssembleEquimentName, but shows the localized rarity label in place of an item name,
	/// and it also accepts colour id 15.
	/// </summary>
	public static string TranslateRankIDToAwesomeName(int rankID)
	{
		EquipmentConfigManger.EquipmentRankConfig equipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(rankID);
		if (equipmentRankConfig.rarityColorID == 1)
		{
			return "[FFFFFF]" + LSCManager.GetLS(LSInfo.普通) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 2)
		{
			return "[00FF00]" + LSCManager.GetLS(LSInfo.优秀) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 3)
		{
			return "[00DCFF]" + LSCManager.GetLS(LSInfo.精良) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 4)
		{
			return "[FFFF00]" + LSCManager.GetLS(LSInfo.非凡) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 5)
		{
			return "[B400FF]" + LSCManager.GetLS(LSInfo.史诗) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 6)
		{
			return "[FF8200]" + LSCManager.GetLS(LSInfo.传奇) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 7)
		{
			return "[FF0000]" + LSCManager.GetLS(LSInfo.无双) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 8)
		{
			return "[FF6496]" + LSCManager.GetLS(LSInfo.绝世) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 9)
		{
			return "[D3D4D5]" + LSCManager.GetLS(LSInfo.梦幻) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 10)
		{
			return "[ABCD03]" + LSCManager.GetLS(LSInfo.元初) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 11)
		{
			return "[B1EEF6]" + LSCManager.GetLS(LSInfo.混沌) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 12)
		{
			return "[F5D96C]" + LSCManager.GetLS(LSInfo.天工) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 13)
		{
			return "[C94E97]" + LSCManager.GetLS(LSInfo.至尊) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 14)
		{
			return "[E59100]" + LSCManager.GetLS(LSInfo.不朽) + equipmentRankConfig.suffix;
		}
		if (equipmentRankConfig.rarityColorID == 15)
		{
			return "[C21230]" + LSCManager.GetLS(LSInfo.逆天) + equipmentRankConfig.suffix;
		}
		// Unlike the name builders, an unknown colour id is logged as an error before the white
		// "+0" default is returned.
		UnityEngine.Debug.LogError("equipmentConfig.rarityColorID = " + equipmentRankConfig.rarityColorID);
		return "[FFFFFF]+0";
	}

	/// <summary>
	/// Retinue version of AssembleEquimentName: same colour table and same "+0" default, with the
	/// rank read from RetinueConfigManger.
	/// </summary>
	public static string AssembleRetinueName(int rankID, string retinueName)
	{
		RetinueConfigManger.RetinueRankConfig retinueRankConfig = RetinueConfigManger.GetRetinueRankConfig(rankID);
		if (retinueRankConfig.rarityColorID == 1)
		{
			return "[FFFFFF]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 2)
		{
			return "[00FF00]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 3)
		{
			return "[00DCFF]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 4)
		{
			return "[FFFF00]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 5)
		{
			return "[B400FF]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 6)
		{
			return "[FF8200]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 7)
		{
			return "[FF0000]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 8)
		{
			return "[FF6496]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 9)
		{
			return "[D3D4D5]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 10)
		{
			return "[ABCD03]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 11)
		{
			return "[B1EEF6]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 12)
		{
			return "[F5D96C]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 13)
		{
			return "[C94E97]" + retinueName + retinueRankConfig.suffix;
		}
		if (retinueRankConfig.rarityColorID == 14)
		{
			return "[E59100]" + retinueName + retinueRankConfig.suffix;
		}
		return "[FFFFFF]" + retinueName + "+0";
	}

	/// <summary>
	/// Id 0 stands for "all" in filters, ids 1 to 10 map to localized equipment type labels, and
	/// any other id is echoed back as its number.
	/// </summary>
	public static string GetEquipmentTypeName(int inputEquipmentTypeID)
	{
		if (inputEquipmentTypeID == 0)
		{
			return LSCManager.GetLS(LSInfo.全部);
		}
		if (inputEquipmentTypeID == 1)
		{
			return LSCManager.GetLS(LSInfo.主武器);
		}
		if (inputEquipmentTypeID == 2)
		{
			return LSCManager.GetLS(LSInfo.饰品);
		}
		if (inputEquipmentTypeID == 3)
		{
			return LSCManager.GetLS(LSInfo.秘传书);
		}
		if (inputEquipmentTypeID == 4)
		{
			return LSCManager.GetLS(LSInfo.笼手);
		}
		if (inputEquipmentTypeID == 5)
		{
			return LSCManager.GetLS(LSInfo.远程武器);
		}
		if (inputEquipmentTypeID == 6)
		{
			return LSCManager.GetLS(LSInfo.胸甲);
		}
		if (inputEquipmentTypeID == 7)
		{
			return LSCManager.GetLS(LSInfo.战靴);
		}
		if (inputEquipmentTypeID == 8)
		{
			return LSCManager.GetLS(LSInfo.马);
		}
		if (inputEquipmentTypeID == 9)
		{
			return LSCManager.GetLS(LSInfo.头盔);
		}
		if (inputEquipmentTypeID == 10)
		{
			return LSCManager.GetLS(LSInfo.书籍);
		}
		return inputEquipmentTypeID.ToString();
	}

	/// <summary>
	/// Id 0 again means "all", ids 1 to 4 are retinue classes, and any other id is returned as
	/// digits.
	/// </summary>
	public static string GetRetinueTypeName(int inputEquipmentTypeID)
	{
		if (inputEquipmentTypeID == 0)
		{
			return LSCManager.GetLS(LSInfo.全部);
		}
		if (inputEquipmentTypeID == 1)
		{
			return LSCManager.GetLS(LSInfo.步兵);
		}
		if (inputEquipmentTypeID == 2)
		{
			return LSCManager.GetLS(LSInfo.弓兵);
		}
		if (inputEquipmentTypeID == 3)
		{
			return LSCManager.GetLS(LSInfo.骑兵);
		}
		if (inputEquipmentTypeID == 4)
		{
			return LSCManager.GetLS(LSInfo.浪人);
		}
		return inputEquipmentTypeID.ToString();
	}

	/// <summary>
	/// A rankID of zero or below is taken to mean no config matched, and the raw id is shown
	/// instead.
	/// </summary>
	public static string GetLevelDifficultName(int inputLevelDifficultID)
	{
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(inputLevelDifficultID);
		if (stageRankConfig.rankID <= 0)
		{
			return inputLevelDifficultID.ToString();
		}
		return stageRankConfig.name;
	}

	/// <summary>
	/// Same lookup as GetLevelDifficultName, but returns the icon field; when no config matched it
	/// returns the id digits, not a sprite name.
	/// </summary>
	public static string GetLevelDifficultIcon(int inputLevelDifficultID)
	{
		StageRankConfigManager.StageRankConfig stageRankConfig = StageRankConfigManager.GetStageRankConfig(inputLevelDifficultID);
		if (stageRankConfig.rankID <= 0)
		{
			return inputLevelDifficultID.ToString();
		}
		return stageRankConfig.icon;
	}

	/// <summary>
	/// Builds the gem item id for one socket from the equipment config's gem colour at slotNum and
	/// the weapon's rank; slotNum indexes gemSlots directly.
	/// </summary>
	public static int GetTargetGemNeededForInsert(C_Weapon targetWeapon, int slotNum)
	{
		EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);
		int gemColor = equipmentConfig.gemSlots[slotNum];
		// Colour 3 at rank 5 gives 58000 + 300 + 5 = 58305. This overload always uses the 58000
		// formula, whatever the rank.
		int result = 58000 + gemColor * 100 + targetWeapon.rank;
		return result;
	}

	/// <summary>
	/// Gem id from explicit colour and rank, with two numbering ranges split at rank 100.
	/// </summary>
	public static int GetTargetGemNeededForInsert(int gemColor, int rank)
	{
		int result = 0;

		if (rank >= 100)
		{
			// From rank 100 up the colour is scaled by 1000: colour 3 at rank 120 gives 73120.
			// Below 100, colour 3 at rank 5 gives 58305.
			result = 70000 + gemColor * 1000 + rank;
		}
		else
		{
			result = 58000 + gemColor * 100 + rank;
		}
		return result;
	}

	/// <summary>
	/// Hides the sprite when the star value has no dedicated colour, and otherwise shows it with
	/// that colour's sprite.
	/// </summary>
	public static void SetStarSprite(UISprite targetSprite, int starValue)
	{
		string starSpriteFromStarValue = GetStarSpriteFromStarValue(starValue);
		// "Star_" is the sentinel that GetStarSpriteFromStarValue returns for any value without a
		// colour.
		if (starSpriteFromStarValue == "Star_")
		{
			targetSprite.gameObject.SetActive(false);
			return;
		}
		targetSprite.gameObject.SetActive(true);
		targetSprite.spriteName = starSpriteFromStarValue;
	}

	/// <summary>
	/// Star values 1 to 8 map to coloured star sprites; 0, negative values and 9 or more all return
	/// "Star_".
	/// </summary>
	public static string GetStarSpriteFromStarValue(int starValue)
	{
		if (starValue == 1)
		{
			return "StarWhite";
		}
		if (starValue == 2)
		{
			return "StarGreen";
		}
		if (starValue == 3)
		{
			return "StarBlue";
		}
		if (starValue == 4)
		{
			return "StarYellow";
		}
		if (starValue == 5)
		{
			return "StarPurple";
		}
		if (starValue == 6)
		{
			return "StarOrange";
		}
		if (starValue == 7)
		{
			return "StarRed";
		}
		if (starValue == 8)
		{
			return "StarPink";
		}
		if (starValue >= 9)
		{
			return "Star_";
		}
		return "Star_";
	}

	/// <summary>
	/// Packs rank, big stage and small stage into one int as rank×100000 + big×1000 + small; rank
	/// 2, big stage 3, small stage 15 gives 203015. The fields stay separate only while small is
	/// below 1000 and big is below 100.
	/// </summary>
	public static int CalculateNormalStageOpenInfoLongID(int rankID, int bigStageId, int smallStageId)
	{
		int longID = rankID * 100 * 1000 + bigStageId * 1000 + smallStageId;
		return longID;
	}

	/// <summary>
	/// Logs the server error code with its configured text, then shows it in whichever scene is
	/// current. Any scene other than MainScene or StageScene gets only the log entry.
	/// </summary>
	public static void HandleErrorMessge(int errorCode)
	{
		string errorMessage = ErrorCodeConfigManager.GetErrorCode(errorCode);
		UnityEngine.Debug.LogError("HandleErrorMessge = " + errorMessage + " errorCode = " + errorCode);
		// Codes of 900 and above count as fatal: the pop-up uses the LSInfo.严重错误 title, and
		// closing it returns to the start scene.
		if (errorCode >= 900)
		{
			if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
			{
				UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.严重错误), errorMessage);
				// KickBackToTitle is registered through both RegisterClickEvent overloads, so each
				// way of dismissing the box leads back to the title.
				UIMain.Instance.thePopUpPanel.RegisterClickEvent(KickBackToTitle, KickBackToTitle);
				UIMain.Instance.thePopUpPanel.RegisterClickEvent(KickBackToTitle);
			}
			else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
			{
				BattleManager.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.严重错误), errorMessage);
				BattleManager.Instance.thePopUpPanel.RegisterClickEvent(KickBackToTitle, KickBackToTitle);
				BattleManager.Instance.thePopUpPanel.RegisterClickEvent(KickBackToTitle);
			}
		}
		else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.MainScene)
		{
			// Codes below 900 show a single-button warning with no callback, so the player stays
			// where they are.
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.警告), errorMessage);
		}
		else if (LoadingManager.Instance.RecentSceneType == SCENE_TYPE.StageScene)
		{
			BattleManager.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.警告), errorMessage);
		}
	}

	/// <summary>
	/// Callback target for fatal-error pop-ups; it hands control to GameMain to reload the start
	/// scene.
	/// </summary>
	public static void KickBackToTitle()
	{
		GameMain.instance.BackToStartScene();
	}

	/// <summary>
	/// Returns true only when the function is unlocked. Otherwise it shows one of two messages, for
	/// disabled by the server or not yet unlocked, and returns false, so callers just guard their
	/// navigation with it.
	/// </summary>
	public static bool CheckFunctionUnlocked(int targetFunctionID)
	{
		if (GameData.Instance.functionUnlock.targetFunctionIDIsUnlocked(targetFunctionID))
		{
			return true;
		}
		// The server-disabled check wins over the normal locked message, and such a function never
		// reaches the locked-function dialog.
		if (GameData.Instance.functionUnlock.targetFunctionIDIsForbiddenByServer(targetFunctionID))
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.该功能暂时被禁用));
		}
		else
		{
			HandleFunctionNotUnlocked(targetFunctionID);
		}
		return false;
	}

	/// <summary>
	/// Shows why a function is locked using the unlock config's text. The id is cached first so
	/// that the debug-mode unlock button knows which function to unlock.
	/// </summary>
	public static void HandleFunctionNotUnlocked(int targetFunctionUnlocked)
	{
		UnityEngine.Debug.LogError("HandleFunctionNotUnlocked targetFunctionUnlocked = " + targetFunctionUnlocked);
		targetFunctionIDCache = targetFunctionUnlocked;
		string unlockString = UnlockConfigManager.GetUnlockConfig(targetFunctionUnlocked).GetUnlockString();
		// In DEBUG_MODE the dialog gets a second button that runs AddFunctionUnlock; in normal
		// builds only the unlock requirement is shown.
		if (GameDefine.DEBUG_MODE)
		{
			UIMain.Instance.PopUpMessageBox("功能未解锁(临时3)", unlockString + "\n但你还是能强行解锁", "强行解锁", "放弃", AddFunctionUnlock, null);
		}
		else
		{
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.功能未解锁), unlockString);
		}
	}

	/// <summary>
	/// Runs from the debug dialog: it sends the unlock to the server with value 1, adds it to the
	/// local unlock set, and marks the player name.
	/// </summary>
	private static void AddFunctionUnlock()
	{
		NetSender.instance.SendFunctionLockChange(targetFunctionIDCache, 1);
		GameData.Instance.functionUnlock.AddNewFunctionUnlocked(targetFunctionIDCache);
		// The check on the name's last character stops the marker from being appended again on
		// later unlocks.
		if (!GameData.Instance.playerInfo.Name.EndsWith("者"))
		{
			GameData.Instance.playerInfo.Name += "<---作弊者";
		}
	}

	/// <summary>
	/// Treats time as milliseconds since 1970-01-01 and formats it with no time-zone conversion;
	/// 86400000 gives "1970-01-02 00:00".
	/// </summary>
	public static string GetTimeString(long time)
	{
		DateTime dateTime = new DateTime(1970, 1, 1);
		return dateTime.AddMilliseconds(time).ToString("yyyy-MM-dd HH:mm");
	}

	/// <summary>
	/// Formats the distance between targetTime and the local game clock, in either direction, using
	/// localized unit labels. Days appear only when non-zero, and seconds appear only when there
	/// are no whole days.
	/// </summary>
	public static string GetTimeDistanceInChinese(long targetTime)
	{
		long distance = targetTime - GameTimeManager.instance.Local_MS;
		// Taking the absolute value lets the same function show both countdowns and elapsed time.
		if (distance < 0)
		{
			distance = -distance;
		}
		string text = string.Empty;
		long remaining = distance;
		// Integer division peels off days, hours, minutes and seconds in turn. 3723000 ms gives 0
		// days, 1 hour, 2 minutes and 3 seconds.
		long days = remaining / 86400000;
		remaining -= days * 86400000;
		long hours = remaining / 3600000;
		remaining -= hours * 3600000;
		long minutes = remaining / 60000;
		remaining -= minutes * 60000;
		int seconds = (int)(remaining / 1000);
		// A day count is written unpadded with its label and no separator.
		text += ((days <= 0) ? string.Empty : (days + LSCManager.GetLS(LSInfo.天)));
		// Hours and minutes are zero-padded with their label, but a zero count becomes "00:" with
		// no label. 90000000 ms gives 1 day, 1 hour and 0 minutes, so the text is the day part,
		// "01" with the hour label, then "00:".
		text += ((hours <= 0) ? "00:" : ((hours <= 9) ? ("0" + hours + LSCManager.GetLS(LSInfo.小时)) : (hours + LSCManager.GetLS(LSInfo.小时))));
		text += ((minutes <= 0) ? "00:" : ((minutes <= 9) ? ("0" + minutes + LSCManager.GetLS(LSInfo.分钟)) : (minutes + LSCManager.GetLS(LSInfo.分钟))));
		// Seconds are appended, padded with their label, only when days is zero; with a day count
		// the string ends at minutes.
		return text + (((days <= 0) ? ((seconds <= 9) ? ("0" + seconds + LSCManager.GetLS(LSInfo.秒)) : (seconds + LSCManager.GetLS(LSInfo.秒))) : string.Empty));
	}

	/// <summary>
	/// Same split as GetTimeDistanceInChinese, printed as colon-separated two-digit fields. 3723000
	/// ms gives "01:02:03", and 90061000 ms gives "01:01:01:01" because the day field appears once
	/// days are non-zero.
	/// </summary>
	public static string GetTimeDistance(long targetTime)
	{
		long distance = targetTime - GameTimeManager.instance.Local_MS;
		if (distance < 0)
		{
			distance = -distance;
		}
		string text = string.Empty;
		long remaining = distance;
		long days = remaining / 86400000;
		remaining -= days * 86400000;
		long hours = remaining / 3600000;
		remaining -= hours * 3600000;
		long minutes = remaining / 60000;
		remaining -= minutes * 60000;
		int seconds = (int)(remaining / 1000);
		text += ((days <= 0) ? string.Empty : ((days <= 9) ? ("0" + days + ":") : (days + ":")));
		text += ((hours <= 0) ? "00:" : ((hours <= 9) ? ("0" + hours + ":") : (hours + ":")));
		text += ((minutes <= 0) ? "00:" : ((minutes <= 9) ? ("0" + minutes + ":") : (minutes + ":")));
		// Seconds are always present and padded to two digits, so the string never ends in a
		// colon.
		return text + ((seconds <= 9) ? ("0" + seconds) : seconds.ToString());
	}

	/// <summary>
	/// Formats a duration as "HH:MM:SS" with no day field, so hours can go past 24: 90000000 ms
	/// gives "25:00:00" and 3723000 ms gives "01:02:03".
	/// </summary>
	public static string TranslateDeltaTimeToString(long deltaTime)
	{
		long total = deltaTime;
		string text = string.Empty;
		int hours = (int)(total / 3600000);
		int remainder = (int)(total - hours * 3600000);
		int minutes = remainder / 60000;
		remainder -= minutes * 60000;
		int seconds = remainder / 1000;
		text = text + ((hours <= 0) ? "00:" : ((hours <= 9) ? ("0" + hours + ":") : (hours + ":"))) + ((minutes <= 0) ? "00:" : ((minutes <= 9) ? ("0" + minutes + ":") : (minutes + ":")));
		return text + ((seconds <= 9) ? ("0" + seconds) : seconds.ToString());
	}

	/// <summary>
	/// Same labels as GetEquipmentTypeName for ids 1 to 10, but it has no "all" entry for 0, and
	/// unknown ids return a diagnostic "inputEquipmentType = N" text.
	/// </summary>
	public static string TranslateEquipmentTypeToString(int inputEquipmentType)
	{
		int equipmentType = inputEquipmentType;
		switch (equipmentType)
		{
		case 1:
			return LSCManager.GetLS(LSInfo.主武器);
		case 2:
			return LSCManager.GetLS(LSInfo.饰品);
		case 3:
			return LSCManager.GetLS(LSInfo.秘传书);
		case 4:
			return LSCManager.GetLS(LSInfo.笼手);
		case 5:
			return LSCManager.GetLS(LSInfo.远程武器);
		case 6:
			return LSCManager.GetLS(LSInfo.胸甲);
		case 7:
			return LSCManager.GetLS(LSInfo.战靴);
		case 8:
			return LSCManager.GetLS(LSInfo.马);
		case 9:
			return LSCManager.GetLS(LSInfo.头盔);
		case 10:
			return LSCManager.GetLS(LSInfo.书籍);
		default:
			return "inputEquipmentType = " + inputEquipmentType;
		}
	}

	/// <summary>
	/// Slots 1 to 5 are the LSInfo.主力 group numbered 1 to 5, and slots 6 to 10 are the LSInfo.辅助
	/// group numbered 1 to 5 again. Slot 7, for example, gives the LSInfo.辅助 label followed by "2".
	/// </summary>
	public static string translateRetinueSlotNumToString(int inputRetinueSlotNum)
	{
		int slotNum = inputRetinueSlotNum;
		switch (slotNum)
		{
		case 1:
			return LSCManager.GetLS(LSInfo.主力) + "1";
		case 2:
			return LSCManager.GetLS(LSInfo.主力) + "2";
		case 3:
			return LSCManager.GetLS(LSInfo.主力) + "3";
		case 4:
			return LSCManager.GetLS(LSInfo.主力) + "4";
		case 5:
			return LSCManager.GetLS(LSInfo.主力) + "5";
		case 6:
			return LSCManager.GetLS(LSInfo.辅助) + "1";
		case 7:
			return LSCManager.GetLS(LSInfo.辅助) + "2";
		case 8:
			return LSCManager.GetLS(LSInfo.辅助) + "3";
		case 9:
			return LSCManager.GetLS(LSInfo.辅助) + "4";
		case 10:
			return LSCManager.GetLS(LSInfo.辅助) + "5";
		default:
			return "inputRetinueSlotNum = " + inputRetinueSlotNum;
		}
	}

	/// <summary>
	/// Tool types 1 to 4 have localized names; any other type returns an empty string.
	/// </summary>
	public static string GetMysteryCaveToolItemName(int toolType)
	{
		string result = string.Empty;

		int type = toolType;

		switch (type)
		{
		case 1:
			result = LSCManager.GetLS(LSInfo.万能钥匙);
			break;
		case 2:
			result = LSCManager.GetLS(LSInfo.亡者提灯);
			break;
		case 3:
			result = LSCManager.GetLS(LSInfo.远古地图);
			break;
		case 4:
			result = LSCManager.GetLS(LSInfo.冒险之靴);
			break;
		}
		return result;
	}

	/// <summary>
	/// The level gap for level-up alerts grows by 5 per rebirth from a base of 5 and is capped at
	/// 100.
	/// </summary>
	public static int GetEquipmentRetinueLevelUpAlertThresold()
	{
		if (GameData.Instance.playerInfo != null)
		{
			// Three rebirths give 3×5 + 5 = 20, and 19 or more give 100. Without player info the
			// fixed value is 10.
			return Mathf.Min(GameData.Instance.playerInfo.rebornTimes * 5 + 5, 100);
		}
		return 10;
	}

	/// <summary>
	/// Routes an achievement type to the screen where it can be worked on. Some targets are gated
	/// by CheckFunctionUnlocked, which shows its own message when it returns false, and types not
	/// handled below get a "not implemented" pop-up that names the type.
	/// </summary>
	public static void HandleAchivementTypeJumpTo(int achievementType)
	{
		// Going to level select also clears the UI state stack, so back navigation does not return
		// to the achievement screen.
		if (achievementType == 10)
		{
			UIMain.Instance.FadeToLevelSelectState();
			UIMain.Instance.ClearUIStateStack();
		}
		else if (achievementType == 11)
		{
			UIMain.Instance.PopUpSingelBtnMessageBox("主角达到XX级", "要不去关卡?");
		}
		else if (achievementType == 12)
		{
			// Function ids 25, 8, 26, 27, 43 and 42 are checked before the matching screens open.
			if (CheckFunctionUnlocked(25))
			{
				UIMain.Instance.FadeToRebornPanel();
			}
		}
		else if (achievementType == 13)
		{
			UIMain.Instance.PopUpSingelBtnMessageBox("战斗力达标系列成就", "没有前往目标");
		}
		else if (achievementType == 21)
		{
			UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
		}
		else if (achievementType >= 22 && achievementType <= 31)
		{
			UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
		}
		else if (achievementType >= 41 && achievementType <= 47)
		{
			UIMain.Instance.FadeToUIState(UIState.EquipmentListState);
		}
		else if (achievementType == 51)
		{
			UIMain.Instance.FadeToUIState(UIState.RetinueListState);
		}
		else if (achievementType >= 52 && achievementType <= 61)
		{
			UIMain.Instance.FadeToUIState(UIState.RetinueListState);
		}
		else if (achievementType >= 71 && achievementType <= 77)
		{
			UIMain.Instance.FadeToUIState(UIState.RetinueListState);
		}
		else if (achievementType >= 80 && achievementType <= 90)
		{
			UIMain.Instance.FadeToLevelSelectState();
			UIMain.Instance.ClearUIStateStack();
		}
		else if (achievementType == 91)
		{
			UIMain.Instance.FadeToArenaPanel();
		}
		else if (achievementType == 93)
		{
			if (CheckFunctionUnlocked(8))
			{
				UIMain.Instance.FadeToUIState(UIState.DamageLadderState);
			}
		}
		else if (achievementType == 105)
		{
			if (CheckFunctionUnlocked(26))
			{
				UIMain.Instance.FadeToUIState(UIState.BlackMarketeerState);
			}
		}
		else if (achievementType == 106)
		{
			if (CheckFunctionUnlocked(27))
			{
				UIMain.Instance.FadeToUIState(UIState.EnchantingRockCaveExplorationState);
			}
		}
		else if (achievementType == 107 || achievementType == 116)
		{
			if (CheckFunctionUnlocked(43))
			{
				// Instead of changing UI state, this shows the wait-for-server panel and sends a
				// wish-rank request.
				GameMain.instance.EnterWaitServerPanel();
				NetSender.instance.SendWishRank();
			}
		}
		else if (achievementType == 117 || achievementType == 118)
		{
			if (CheckFunctionUnlocked(42))
			{
				UIMain.Instance.FadeToUIState(UIState.WantedBossState);
			}
		}
		else
		{
			// Any type without a branch, such as 92 or 94 to 104, ends here.
			UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.功能未实现), "请自行前往 type = " + achievementType);
		}
	}

	/// <summary>
	/// Builds one bullet line for the weapon's special effect. The stat comes from specialEffectNo,
	/// and the bonus is specialEffectValue × (rarityColorID − 1), as a percentage closed with "[-]"
	/// and two newlines.
	/// </summary>
	public static string GetWeaponSpecailEffectChineseString(C_Weapon targetWeapon, string inputColorPrefix)
	{
		EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);

		EquipmentConfigManger.EquipmentRankConfig equipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank);

		if (equipmentConfig.specialEffectNo == 1)
		{
			// A value of 2.5 at rarityColorID 5 gives 10, which prints as "10". At rarityColorID 1
			// the factor is 0, and TranslateFloatToGString returns "0" through its zero-or-below
			// path; fractional bonuses are shown rounded to whole numbers.
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.生命) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 2)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.攻击) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 3)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.防御) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 4)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.暴击等级) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 5)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.暴击伤害) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 6)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.格挡等级) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 7)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.格挡减伤) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 8)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.秒伤) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 9)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.恢复) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 10)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.金钱掉落) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 11)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.经验获取) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 12)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.稀有掉落) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		if (equipmentConfig.specialEffectNo == 13)
		{
			return inputColorPrefix + "·  " + LSCManager.GetLS(LSInfo.探索进度) + " +" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%[-]\n\n";
		}
		// Effect numbers outside 1 to 13 are logged and replaced with a fixed placeholder string.
		UnityEngine.Debug.LogError("NotImplemented inputConfig.specialEffectNo = " + equipmentConfig.specialEffectNo);
		return "不明觉厉";
	}

	/// <summary>
	/// Two-line variant with a fixed pale-gold label colour and a white "+N%" line below, using the
	/// same bonus formula. Effect 13 uses the LSInfo.探索速度 label here and LSInfo.探索进度 in the
	/// prefixed overload.
	/// </summary>
	public static string GetWeaponSpecailEffectChineseString(C_Weapon targetWeapon)
	{
		EquipmentConfigManger.EquipmentConfig equipmentConfig = EquipmentConfigManger.GetEquipmentConfig(targetWeapon.ItemID);

		EquipmentConfigManger.EquipmentRankConfig equipmentRankConfig = EquipmentConfigManger.GetEquipmentRankConfig(targetWeapon.rank);

		if (equipmentConfig.specialEffectNo == 1)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.生命) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 2)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.攻击) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 3)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.防御) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 4)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.暴击等级) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 5)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.暴击伤害) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 6)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.格挡等级) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 7)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.格挡减伤) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 8)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.秒伤) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 9)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.恢复) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 10)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.金钱掉落) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 11)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.经验获取) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 12)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.稀有掉落) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		if (equipmentConfig.specialEffectNo == 13)
		{
			return "[FFD995]" + LSCManager.GetLS(LSInfo.探索速度) + "\n[FFFFFF]+" + TranslateFloatToGString(equipmentConfig.specialEffectValue * (float)(equipmentRankConfig.rarityColorID - 1)) + "%";
		}
		UnityEngine.Debug.LogError("NotImplemented inputConfig.specialEffectNo = " + equipmentConfig.specialEffectNo);
		return "不明觉厉";
	}

	/// <summary>
	/// Minimum rank needed to open each enchant slot: slots 1 to 4 need ranks 2, 4, 7 and 11, and
	/// any other slot number gets 1.
	/// </summary>
	public static int GetRankNeededForTargetEnchantSlot(int inputNo)
	{
		if (inputNo == 1)
		{
			return 2;
		}
		if (inputNo == 2)
		{
			return 4;
		}
		if (inputNo == 3)
		{
			return 7;
		}
		if (inputNo == 4)
		{
			return 11;
		}
		return 1;
	}

	/// <summary>
	/// Returns the shared material asset rather than a per-renderer copy, so changes to it affect
	/// every renderer that uses it.
	/// </summary>
	public static Material GetMaterial(Renderer render)
	{
		return render.sharedMaterial;
	}

	/// <summary>
	/// Finds the nearest equipped item stepping backwards through weaponTypeList, wrapping around:
	/// type 10 (index 0) steps to type 8. Slots with nothing equipped are skipped by recursing from
	/// that neighbour.
	/// </summary>
	public static C_Weapon GetLeftWeaponOfTargetWeaponType(int targetWeaponType)
	{
		if (weaponTypeList.Contains(targetWeaponType))
		{
			// Adding Count before the modulo keeps the index non-negative at index 0.
			int index = (weaponTypeList.IndexOf(targetWeaponType) - 1 + weaponTypeList.Count) % weaponTypeList.Count;
			int neighbourWeaponType = weaponTypeList[index];
			C_Weapon equippedWeaponOfTargetType = GameData.Instance.playerInfo.GetEquippedWeaponOfTargetType(neighbourWeaponType);
			// When only the starting slot is equipped, the walk goes all the way round and returns
			// that slot's own item.
			if (equippedWeaponOfTargetType == null)
			{
				return GetLeftWeaponOfTargetWeaponType(neighbourWeaponType);
			}
			return equippedWeaponOfTargetType;
		}
		// A type not in the list is logged and gets a blank C_Weapon, so callers never receive
		// null from this path.
		UnityEngine.Debug.LogError("EpicFail targetWeaponType = " + targetWeaponType);
		return new C_Weapon();
	}

	/// <summary>
	/// Mirror of GetLeftWeaponOfTargetWeaponType stepping forwards: type 8 (the last index) wraps
	/// to type 10.
	/// </summary>
	public static C_Weapon GetRightWeaponOfTargetWeaponType(int targetWeaponType)
	{
		if (weaponTypeList.Contains(targetWeaponType))
		{
			int index = (weaponTypeList.IndexOf(targetWeaponType) + 1) % weaponTypeList.Count;
			int neighbourWeaponType = weaponTypeList[index];
			C_Weapon equippedWeaponOfTargetType = GameData.Instance.playerInfo.GetEquippedWeaponOfTargetType(neighbourWeaponType);
			if (equippedWeaponOfTargetType == null)
			{
				return GetRightWeaponOfTargetWeaponType(neighbourWeaponType);
			}
			return equippedWeaponOfTargetType;
		}
		UnityEngine.Debug.LogError("EpicFail targetWeaponType = " + targetWeaponType);
		return new C_Weapon();
	}

	/// <summary>
	/// Loads a background texture by name and uses "main" when that name is missing.
	/// </summary>
	public static Texture2D GetBattleSceneBg(string name)
	{
		Texture2D texture2D = (Texture2D)LoadTexture2D("UITexture/BG/" + name);
		if (texture2D == null)
		{
			texture2D = (Texture2D)LoadTexture2D("UITexture/BG/main");
		}
		return texture2D;
	}

	/// <summary>
	/// Shared texture loader: in asset-bundle mode the path gets ".ab" and is lower-cased,
	/// otherwise it goes to Resources. It returns an untyped object, which callers cast to
	/// Texture2D.
	/// </summary>
	public static UnityEngine.Object LoadTexture2D(string fullName)
	{
		if (GameDefine.assetbundleMode)
		{
			return AssetBundleMgr.LoadObjectFromFile((fullName + ".ab").ToLower());
		}
		return Resources.Load(fullName);
	}

	/// <summary>
	/// Finds a character texture and its alpha companion, trying three candidates in order: the
	/// name with "P" and "PA", the bare name with "A", and finally demon005 with demon005A.
	/// </summary>
	public static Texture2D GetBattleCharacter(string enemyPrefabName, out Texture2D alphaT)
	{
		UnityEngine.Object texture = LoadTexture2D("UITexture/Character/" + enemyPrefabName + "P");
		UnityEngine.Object alphaTexture = LoadTexture2D("UITexture/Character/" + enemyPrefabName + "PA");
		// Each fallback replaces the alpha texture together with the main texture, so a "P"
		// texture found without its "PA" pair gives a null alphaT.
		if (texture == null)
		{
			texture = LoadTexture2D("UITexture/Character/" + enemyPrefabName);
			alphaTexture = LoadTexture2D("UITexture/Character/" + enemyPrefabName + "A");
		}
		if (texture == null)
		{
			texture = LoadTexture2D("UITexture/Character/demon005");
			alphaTexture = LoadTexture2D("UITexture/Character/demon005A");
		}
		// alphaT must be assigned on every path because it is an out parameter; null here means no
		// alpha texture was found for the chosen candidate.
		if (alphaTexture != null)
		{
			alphaT = (Texture2D)alphaTexture;
		}
		else
		{
			alphaT = null;
		}
		return (Texture2D)texture;
	}

	/// <summary>
	/// Loads a retinue's main and alpha textures and puts them on the UITexture's material; each
	/// one falls back to ent001 or ent001A independently of the other.
	/// </summary>
	public static void SetRetinueTextures(string enemyPrefabName, UITexture theTexture)
	{
		string name = enemyPrefabName + "A";
		UnityEngine.Object alphaTexture = LoadTexture2D("UITexture/Character/" + name);
		UnityEngine.Object mainTextureObject = LoadTexture2D("UITexture/Character/" + enemyPrefabName);
		if (mainTextureObject == null)
		{
			mainTextureObject = LoadTexture2D("UITexture/Character/ent001");
		}
		if (alphaTexture == null)
		{
			alphaTexture = LoadTexture2D("UITexture/Character/ent001A");
		}
		// Both shader textures are set on the material first; mainTexture is then copied from it
		// so the widget shows the same texture.
		theTexture.material.SetTexture("_MainTex", (Texture2D)mainTextureObject);
		theTexture.material.SetTexture("_AlphaTex", (Texture2D)alphaTexture);
		theTexture.mainTexture = theTexture.material.mainTexture;
	}

	/// <summary>
	/// Maps values 3 to 8 to letter grades from "A" to "SSS"; every other value, including 0 to 2,
	/// gives "Z".
	/// </summary>
	public static string GetRetinueScore(int startRaise)
	{
		string result = "Z";
		int raise = startRaise;
		switch (raise)
		{
		case 3:
			result = "A";
			break;
		case 4:
			result = "A+";
			break;
		case 5:
			result = "S";
			break;
		case 6:
			result = "S+";
			break;
		case 7:
			result = "SS";
			break;
		case 8:
			result = "SSS";
			break;
		}
		return result;
	}

	/// <summary>
	/// Cycles backwards through the formation, over filled slots only, to the retinue before
	/// targetRetinue. Formation [0, 12, 0, 7, 30] becomes [12, 7, 30], so the left neighbour of 12
	/// is 30.
	/// </summary>
	public static C_Retinue GetLeftRetinueOfTargetRetinue(C_Retinue targetRetinue)
	{
		List<int> formationRetinueIDs = new List<int>();
		string text = string.Empty;
		// Slots with retinueID zero or below are empty and are left out, so navigation skips gaps;
		// the joined id string only feeds the warning log.
		for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++)
		{
			if (GameData.Instance.playerInfo.retinueFormationList[i].retinueID > 0)
			{
				formationRetinueIDs.Add(GameData.Instance.playerInfo.retinueFormationList[i].retinueID);
				text = text + GameData.Instance.playerInfo.retinueFormationList[i].retinueID + ";";
			}
		}
		UnityEngine.Debug.LogWarning("finalString = " + text);
		// A retinue that is not in the formation is returned unchanged. With a single member, the
		// index math returns that member itself.
		if (formationRetinueIDs.Contains(targetRetinue.ItemID))
		{
			int index = (formationRetinueIDs.IndexOf(targetRetinue.ItemID) - 1 + formationRetinueIDs.Count) % formationRetinueIDs.Count;
			int retinueID = formationRetinueIDs[index];
			C_Retinue retinue = GameData.Instance.playerInfo.GetRetinue(retinueID);
			// An id in the formation with no owned retinue is logged, and the call stays on the
			// current retinue rather than returning null.
			if (retinue == null)
			{
				UnityEngine.Debug.LogError("NotExpected");
				return targetRetinue;
			}
			return retinue;
		}
		return targetRetinue;
	}

	/// <summary>
	/// Forward version of GetLeftRetinueOfTargetRetinue, without the debug log; in the example
	/// formation, the right neighbour of 30 wraps to 12.
	/// </summary>
	public static C_Retinue GetRightRetinueOfTargetRetinue(C_Retinue targetRetinue)
	{
		List<int> formationRetinueIDs = new List<int>();
		for (int i = 0; i < GameData.Instance.playerInfo.retinueFormationList.Count; i++)
		{
			if (GameData.Instance.playerInfo.retinueFormationList[i].retinueID > 0)
			{
				formationRetinueIDs.Add(GameData.Instance.playerInfo.retinueFormationList[i].retinueID);
			}
		}
		if (formationRetinueIDs.Contains(targetRetinue.ItemID))
		{
			int index = (formationRetinueIDs.IndexOf(targetRetinue.ItemID) + 1) % formationRetinueIDs.Count;
			int retinueID = formationRetinueIDs[index];
			C_Retinue retinue = GameData.Instance.playerInfo.GetRetinue(retinueID);
			if (retinue == null)
			{
				UnityEngine.Debug.LogError("NotExpected");
				return targetRetinue;
			}
			return retinue;
		}
		return targetRetinue;
	}

	/// <summary>
	/// Aptitude totals of 240 or more trigger the highlight animation.
	/// </summary>
	public static bool TargetAptitudeValueNeedsAnimation(float inputAptitudeValue)
	{
		return inputAptitudeValue >= 240f;
	}

	/// <summary>
	/// Aptitude totals of 160 or more allow the transfer-soul function.
	/// </summary>
	public static bool TargetAptitudeValueCanUseTransferSoulFunction(float inputAptitudeValue)
	{
		return inputAptitudeValue >= 160f;
	}

	/// <summary>
	/// Allowed only once the local clock is strictly past the last failure time plus the wait that
	/// today's failure count requires.
	/// </summary>
	public static bool CanChallengeDMode()
	{
		return GameTimeManager.instance.Local_MS > GameData.Instance.playerInfo.hardStageLastChallengeFailTime + GetRecentDModeFailTimesNeedWaitTime();
	}

	/// <summary>
	/// The wait grows with today's failures: none means 0, one means 30 seconds, and n failures
	/// mean (n−1)×10 minutes, so three failures need 1200000 ms.
	/// </summary>
	public static long GetRecentDModeFailTimesNeedWaitTime()
	{
		long result = 0L;
		if (GameData.Instance.playerInfo.hardStageFailTimesToday == 1)
		{
			result = 30000L;
		}
		else if (GameData.Instance.playerInfo.hardStageFailTimesToday > 1)
		{
			result = (GameData.Instance.playerInfo.hardStageFailTimesToday - 1) * 10 * 60 * 1000;
		}
		return result;
	}

	/// <summary>
	/// Cost to skip the remaining wait is 10 per started ten-minute block. 1250000 ms remaining
	/// gives 2 full blocks, so (2 + 1) × 10 = 30, and exactly 600000 ms costs 20.
	/// </summary>
	public static long GetDModeForceClearCost()
	{
		long remainingTime = GameData.Instance.playerInfo.hardStageLastChallengeFailTime + GetRecentDModeFailTimesNeedWaitTime() - GameTimeManager.instance.Local_MS;
		// Integer division truncates toward zero, so a small negative remainder (wait already
		// over) still gives 0 blocks and a cost of 10.
		long tenMinuteBlocks = remainingTime / 600000;
		return (tenMinuteBlocks + 1) * 10;
	}

	/// <summary>
	/// Tints the object's UISprite with the end colour of the aptitude config for the given rarity;
	/// objects without a UISprite are left unchanged.
	/// </summary>
	public static void SetShinningEffectColor(GameObject targetShiningGO, int inputRarityID)
	{
		UISprite component = targetShiningGO.GetComponent<UISprite>();
		if (component != null)
		{
			AptitudeStringConfigManager.AptitudeStringConfig targetAptitudeStringConfigByTargetRarityID = AptitudeStringConfigManager.GetTargetAptitudeStringConfigByTargetRarityID(inputRarityID);
			component.color = targetAptitudeStringConfigByTargetRarityID.endColor;
		}
	}

	/// <summary>
	/// Uses the sum of the three retinue multipliers as the aptitude value.
	/// </summary>
	public static void SetApptitudeMarkSprite(UISprite targetApptitudeMark, RetinueConfigManger.RetinueConfig inputConfig)
	{
		SetApptitudeMarkSprite(targetApptitudeMark, inputConfig.hpMultiplier + inputConfig.dpsMultiplier + inputConfig.hpsMultiplier);
	}

	/// <summary>
	/// Equipment aptitude is the sum of seven stat fields from the config.
	/// </summary>
	public static void SetApptitudeMarkSprite(UISprite targetApptitudeMark, EquipmentConfigManger.EquipmentConfig inputConfig)
	{
		SetApptitudeMarkSprite(targetApptitudeMark, inputConfig.HP + inputConfig.damage + inputConfig.damageReduction + inputConfig.criticalRate + inputConfig.criticalDamage + inputConfig.parryRate + inputConfig.parryDamage);
	}

	/// <summary>
	/// The float aptitude is truncated to int before lookup, so 187.9 is looked up as 187. The
	/// sprite becomes "ApptitudeMark_" plus the matching rarity id, and a null sprite is ignored.
	/// </summary>
	public static void SetApptitudeMarkSprite(UISprite targetApptitudeMark, float targetApptitude)
	{
		if (targetApptitudeMark != null)
		{
			targetApptitudeMark.gameObject.SetActive(value: true);
			AptitudeStringConfigManager.AptitudeStringConfig aptitudeStringConfig = AptitudeStringConfigManager.GetAptitudeStringConfig((int)targetApptitude);
			targetApptitudeMark.spriteName = "ApptitudeMark_" + aptitudeStringConfig.targetRarityID;
		}
	}

	/// <summary>
	/// Lists the difficulties whose drop tables contain the item or its crack counterpart, as
	/// strings for normal and D-mode stages. Both out lists are created first, so even an early
	/// return gives empty lists, never null.
	/// </summary>
	public static void FindOutAllDifficultyCanDropTarget(int targetItemID, out List<string> normalDropStringList, out List<string> dModeDropStringList)
	{
		normalDropStringList = new List<string>();
		dModeDropStringList = new List<string>();
		List<DropDifficultyStruct> normalDropList = new List<DropDifficultyStruct>();
		List<DropDifficultyStruct> dModeDropList = new List<DropDifficultyStruct>();
		ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(targetItemID);
		List<C_Item> targetItemList = new List<C_Item>();
		// Equipment (itemType 1) is searched as itself, built from "1:id:3", and as its crack
		// equipment under type 6 with count 1. Retinues (itemType 2) use 2 and 7 in the same way.
		if (itemConfig.itemType == 1)
		{
			targetItemList.Add(new C_Item("1:" + itemConfig.ID + ":3"));
			EquipmentConfigManger.EquipmentConfig equipmentConfigForTargetCrack = EquipmentConfigManger.GetEquipmentConfigForTargetCrack(itemConfig.ID);
			targetItemList.Add(new C_Item("6:" + equipmentConfigForTargetCrack.ID + ":1"));
			UnityEngine.Debug.LogError("try to find 1:" + itemConfig.ID + " 6:" + equipmentConfigForTargetCrack.ID);
		}
		else if (itemConfig.itemType == 2)
		{
			targetItemList.Add(new C_Item("2:" + itemConfig.ID + ":3"));
			RetinueConfigManger.RetinueConfig retinueConfigForTargetCrack = RetinueConfigManger.GetRetinueConfigForTargetCrack(itemConfig.ID);
			targetItemList.Add(new C_Item("7:" + retinueConfigForTargetCrack.ID + ":1"));
			UnityEngine.Debug.LogError("try to find 2:" + itemConfig.ID + " 7:" + retinueConfigForTargetCrack.ID);
		}
		else
		{
			// Other item types have no drop search, and both lists stay empty.
			return;
		}
		foreach (KeyValuePair<int, DifficultyConfigManager.DifficultyConfig> item in DifficultyConfigManager.difficultyConfigDic)
		{
			// Only the last list in dropGroupIDListList is checked for normal drops.
			List<C_Item> itemListListForInsert = item.Value.dropGroupIDListList[item.Value.dropGroupIDListList.Count - 1];
			for (int i = 0; i < itemListListForInsert.Count; i++)
			{
				for (int j = 0; j < targetItemList.Count; j++)
				{
					if (itemListListForInsert[i].ItemID == targetItemList[j].ItemID)
					{
						// The count from the search key tags the match: 3 marks the item itself
						// and any other count marks the crack, recorded as drop level 1. A
						// difficulty appears once per matching entry, so duplicates are possible.
						normalDropList.Add(new DropDifficultyStruct(item.Key, (targetItemList[j].Num != 3.0) ? 1 : 3));
					}
				}
			}
			// D-mode drops come from a separate list on the same difficulty config and are matched
			// the same way.
			List<C_Item> dropItemList_DMode = item.Value.dropItemList_DMode;
			for (int k = 0; k < dropItemList_DMode.Count; k++)
			{
				for (int l = 0; l < targetItemList.Count; l++)
				{
					if (dropItemList_DMode[k].ItemID == targetItemList[l].ItemID)
					{
						dModeDropList.Add(new DropDifficultyStruct(item.Key, (targetItemList[l].Num != 3.0) ? 1 : 3));
					}
				}
			}
		}
		// This first string only logs the raw "difficulty:level" pairs.
		string text = string.Empty;
		text += "Normal ";
		for (int i = 0; i < normalDropList.Count; i++)
		{
			text = text + normalDropList[i].ToString() + " ";
		}
		text += "\nDMode ";
		for (int i = 0; i < dModeDropList.Count; i++)
		{
			text = text + dModeDropList[i].ToString() + " ";
		}
		UnityEngine.Debug.LogError("finalString = " + text);
		text = string.Empty;
		text += "Normal ";
		for (int i = 0; i < normalDropList.Count; i++)
		{
			// Each match is turned into a stage string; the helper is called again only to build
			// the log line.
			normalDropStringList.Add(FindOutTargetNormalDifficultyStringFromCentainDifficulty(normalDropList[i]));
			text = text + FindOutTargetNormalDifficultyStringFromCentainDifficulty(normalDropList[i]) + " ";
		}
		text += "\nDMode ";
		for (int i = 0; i < dModeDropList.Count; i++)
		{
			dModeDropStringList.Add(FindOutTargetDModeDifficultyStringFromCentainDifficulty(dModeDropList[i]));
			text = text + FindOutTargetDModeDifficultyStringFromCentainDifficulty(dModeDropList[i]) + " ";
		}
		UnityEngine.Debug.LogError("finalString = " + text);
	}

	/// <summary>
	/// Finds a normal stage for a difficulty value: a rank and big stage whose difficultyBase plus
	/// big-stage difficulty equals it, for example 20 + 5 = 25. The first small stage in that big
	/// stage with drop group 8 gives "rankKey:smallStageID:dropLevel".
	/// </summary>
	private static string FindOutTargetNormalDifficultyStringFromCentainDifficulty(DropDifficultyStruct inputDifficultyStruct)
	{
		foreach (KeyValuePair<int, StageRankConfigManager.StageRankConfig> item in StageRankConfigManager.stageRankConfigDic)
		{
			foreach (KeyValuePair<int, StageConfigManager.BigStageConfig> pairItem in StageConfigManager.bigStageConfigDic)
			{
				if (item.Value.difficultyBase + pairItem.Value.difficulty == inputDifficultyStruct.difficulty)
				{
					for (int i = 0; i < pairItem.Value.containingSmallStageList.Count; i++)
					{
						StageConfigManager.SmallStageConfig smallStageConfig = StageConfigManager.GetSmallStageConfig(pairItem.Value.containingSmallStageList[i]);
						// A big stage whose small stages have no drop group 8 does not end the
						// search; later rank and big-stage pairs are still tried, in dictionary
						// enumeration order.
						if (smallStageConfig.relatedDropGroupID == 8)
						{
							return item.Key + ":" + smallStageConfig.ID + ":" + inputDifficultyStruct.dropLevel;
						}
					}
				}
			}
		}
		// "NotFound" is returned when no pair sums to the difficulty or none has a small stage
		// with drop group 8.
		return "NotFound";
	}

	/// <summary>
	/// D-mode counterpart that returns "rankKey:bigStageKey:dropLevel", pointing at a big stage
	/// rather than a small stage, and uses difficultyBase_DMode.
	/// </summary>
	private static string FindOutTargetDModeDifficultyStringFromCentainDifficulty(DropDifficultyStruct inputDifficultyStruct)
	{
		foreach (KeyValuePair<int, StageRankConfigManager.StageRankConfig> item in StageRankConfigManager.stageRankConfigDic)
		{
			foreach (KeyValuePair<int, StageConfigManager.BigStageConfig> bigStageConfig in StageConfigManager.bigStageConfigDic)
			{
				// Big stage key 1 is never reported for D-mode drops.
				if (bigStageConfig.Key != 1 && item.Value.difficultyBase_DMode + bigStageConfig.Value.difficulty == inputDifficultyStruct.difficulty)
				{
					return item.Key + ":" + bigStageConfig.Key + ":" + inputDifficultyStruct.dropLevel;
				}
			}
		}
		return "NotFound";
	}

	/// <summary>
	/// Shows the rating prompt at most once per install: the PlayerPrefs flag is written before the
	/// box appears, so a dismissed prompt never shows again.
	/// </summary>
	public static void GuideToEvaluate()
	{
		if (!PlayerPrefs.HasKey("GoogleEvaluate"))
		{
			PlayerPrefs.SetInt("GoogleEvaluate", 1);
			// The fifth argument, for the first button, is null; the sixth, GoToEvaluateUrl, opens
			// the store page.
			UIMain.Instance.PopUpMessageBox("滿意度調查", "感謝將軍們對我們的支持，還請將軍們能給予戰舞姬之百花撩亂評分。", "殘忍拒絕", "我要評分", null, GoToEvaluateUrl);
		}
	}

	/// <summary>
	/// Opens the fixed store page through Application.OpenURL.
	/// </summary>
	private static void GoToEvaluateUrl()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
}
