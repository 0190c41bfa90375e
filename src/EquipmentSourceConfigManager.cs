/*
 * Loads the equipment source table once into a static dictionary keyed by equipment type ID and
 * answers lookups from it. Init fills the dictionary, and GetEquipmentSource reads it without ever
 * throwing on a missing key.
 */
using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of where each type of equipment comes from. Init must run once before any lookup.
/// </summary>
public class EquipmentSourceConfigManager : ProtoBase
{
	public static Dictionary<int, EquipmentSourceConfig> equipmentSourceConfigDic = new Dictionary<int, EquipmentSourceConfig>();

	public class EquipmentSourceConfig
	{
		public int equipmentTypeID;
		public string name;
		public string equipmentIcon;
		public string description;

		public EquipmentSourceConfig(m.EquipmentSourceConfig s)
		{
			equipmentTypeID = s.EquipmentTypeID;
			name = s.Name;
			equipmentIcon = s.EquipmentIcon;
			description = s.Description;
		}

		/// <summary>
		/// Placeholder for unknown IDs: type ID -1 and empty strings, so callers can read the
		/// fields without a null check.
		/// </summary>
		public EquipmentSourceConfig()
		{
			equipmentTypeID = -1;
			name = string.Empty;
			equipmentIcon = string.Empty;
			description = string.Empty;
		}
	}

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		List<m.EquipmentSourceConfig> tmpConfigs = LoadPoto<m.EquipmentSourceConfig>("EquipmentSourceConfig");
		for (int i = 0; i < tmpConfigs.Count; i++)
		{
			EquipmentSourceConfig tmpConfig = new EquipmentSourceConfig(tmpConfigs[i]);
			// Add throws on a duplicate type ID, whether it is repeated in the table or left from
			// an earlier Init, since the dictionary is never cleared.
			equipmentSourceConfigDic.Add(tmpConfig.equipmentTypeID, tmpConfig);
		}
	}

	public static EquipmentSourceConfig GetEquipmentSource(int equipmentTypeID)
	{
		EquipmentSourceConfig tmpConfig;
		if (equipmentSourceConfigDic.TryGetValue(equipmentTypeID, out tmpConfig))
		{
			return tmpConfig;
		}

		Debug.LogError("GetEquipmentSource failed equipmentTypeID = " + equipmentTypeID);
		// Each miss builds a new placeholder that is not stored, so a later lookup of the same ID
		// logs the error again.
		return new EquipmentSourceConfig();
	}
}
