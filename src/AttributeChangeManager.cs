using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Floats short lines up the screen: gains of items, changes of the player's attributes since the
/// last landmark, messages and triggered skills. Anything may queue a line through the static
/// calls; the manager of the scene on show (UIMain's or the battle's) shows one line each
/// lineInterval seconds from its scene's Update (ExternalUpdate), lets it rise for lineLifeTime
/// seconds and removes it.
/// </summary>
public class AttributeChangeManager : MonoBehaviour
{
	public static Queue<AttributeChangeSingleLine> attributeChangeSingleLineQueue = new Queue<AttributeChangeSingleLine>();

	// The attributes as they were at the last landmark; compared with the player's at the next.
	private static bool hasLandMark;
	private static double landMarkBattlePower;
	private static double landMarkHP;
	private static double landMarkDamage;
	private static double landMarkDPS;

	public GameObject singleLinePrefab;

	public float lineInterval = 0.3f;
	public float lineLifeTime = 1.2f;
	public float riseHeight = 80f;

	private class ShownLine
	{
		public GameObject go;
		public float restTime;
		public System.Action onFinished;
	}

	private List<ShownLine> shownLineList = new List<ShownLine>();
	private float timeToNextLine;

	#region Queueing

	public static void PopUpStringLabel(string content, GameObject parent)
	{
		attributeChangeSingleLineQueue.Enqueue(new AttributeChangeSingleLine(content, parent));
	}

	public static void PopUpStringLabel(List<string> contentList, GameObject parent)
	{
		PopUpStringLabel(contentList, null, parent);
	}

	/// <summary>
	/// Queues the lines in order; onFinished runs once the last of them has gone.
	/// </summary>
	public static void PopUpStringLabel(List<string> contentList, System.Action onFinished, GameObject parent)
	{
		for (int i = 0; i < contentList.Count; i++)
		{
			AttributeChangeSingleLine line = new AttributeChangeSingleLine(contentList[i], parent);
			if (i == contentList.Count - 1)
			{
				line.onFinished = onFinished;
			}
			attributeChangeSingleLineQueue.Enqueue(line);
		}
	}

	public static void PopUpItems(List<C_Item> itemList)
	{
		for (int i = 0; i < itemList.Count; i++)
		{
			attributeChangeSingleLineQueue.Enqueue(new AttributeChangeSingleLine(
				GetItemName(itemList[i]) + " x" + HelperTools.TranslateDoubleToGString(itemList[i].Num)));
		}
	}

	public static void PopUpTriggerInfo(List<BattleManagerTriggerSkillManager.TriggerSkillInfo> triggeredList)
	{
		for (int i = 0; i < triggeredList.Count; i++)
		{
			RetinueConfigManger.RetinueConfig retinueConfig = RetinueConfigManger.GetRetinueConfig(triggeredList[i].relatedRetinueID);
			attributeChangeSingleLineQueue.Enqueue(new AttributeChangeSingleLine("[FFFF00]" + retinueConfig.name + "[-]"));
		}
	}

	/// <summary>
	/// Queues a line for each of battle power, HP, attack and DPS that changed since the last
	/// landmark, then makes the player's present attributes the landmark.
	/// </summary>
	public static void SetLandMark(C_PlayerInfo playerInfo)
	{
		BaseBattleInfo info = playerInfo.playerBattleInfo;
		if (hasLandMark)
		{
			QueueChange(LSInfo.战斗力, info.battlePower - landMarkBattlePower);
			QueueChange(LSInfo.生命, info.HP - landMarkHP);
			QueueChange(LSInfo.攻击, info.damageAttack - landMarkDamage);
			QueueChange(LSInfo.秒伤, info.dps - landMarkDPS);
		}
		SetLandMarkWithOutTriggerAnimation(playerInfo);
	}

	public static void SetLandMarkWithOutTriggerAnimation(C_PlayerInfo playerInfo)
	{
		BaseBattleInfo info = playerInfo.playerBattleInfo;
		landMarkBattlePower = info.battlePower;
		landMarkHP = info.HP;
		landMarkDamage = info.damageAttack;
		landMarkDPS = info.dps;
		hasLandMark = true;
	}

	private static void QueueChange(LSInfo attribute, double delta)
	{
		// Changes under one unit are rounding of the recalculation, not a change to show.
		if (delta >= 1)
		{
			attributeChangeSingleLineQueue.Enqueue(new AttributeChangeSingleLine(
				"[00FF00]" + LSCManager.GetLS(attribute) + "+" + HelperTools.TranslateDoubleToGString(delta) + "[-]"));
		}
		else if (delta <= -1)
		{
			attributeChangeSingleLineQueue.Enqueue(new AttributeChangeSingleLine(
				"[FF0000]" + LSCManager.GetLS(attribute) + "-" + HelperTools.TranslateDoubleToGString(-delta) + "[-]"));
		}
	}

	private static string GetItemName(C_Item item)
	{
		if (item.type == (int)ITEM_TYPE.WEAPONON)
		{
			return EquipmentConfigManger.GetEquipmentConfig(item.ItemID).name;
		}
		if (item.type == (int)ITEM_TYPE.RETINUEON)
		{
			return RetinueConfigManger.GetRetinueConfig(item.ItemID).name;
		}
		return ItemConfigManager.GetItemConfig(item.ItemID).name;
	}

	#endregion

	#region Showing

	public void ExternalUpdate()
	{
		float deltaTime = Time.deltaTime;

		for (int i = shownLineList.Count - 1; i >= 0; i--)
		{
			ShownLine line = shownLineList[i];
			line.restTime -= deltaTime;
			if (line.go == null || line.restTime <= 0)
			{
				if (line.go != null)
				{
					Destroy(line.go);
				}
				shownLineList.RemoveAt(i);
				if (line.onFinished != null)
				{
					line.onFinished();
				}
			}
		}

		timeToNextLine -= deltaTime;
		if (timeToNextLine <= 0 && attributeChangeSingleLineQueue.Count > 0)
		{
			timeToNextLine = lineInterval;
			ShowLine(attributeChangeSingleLineQueue.Dequeue());
		}
	}

	private void ShowLine(AttributeChangeSingleLine singleLine)
	{
		GameObject parent = singleLine.parent != null ? singleLine.parent : gameObject;
		GameObject go = NGUITools.AddChild(parent, singleLinePrefab);
		go.SetActive(true);
		go.GetComponent<UILabel>().text = singleLine.content;

		TweenPosition.Begin(go, lineLifeTime, go.transform.localPosition + new Vector3(0f, riseHeight, 0f));

		ShownLine shownLine = new ShownLine();
		shownLine.go = go;
		shownLine.restTime = lineLifeTime;
		shownLine.onFinished = singleLine.onFinished;
		shownLineList.Add(shownLine);
	}

	/// <summary>
	/// Drops every queued and shown line, as when the scene changes.
	/// </summary>
	public void ForceClear()
	{
		attributeChangeSingleLineQueue.Clear();
		for (int i = 0; i < shownLineList.Count; i++)
		{
			if (shownLineList[i].go != null)
			{
				Destroy(shownLineList[i].go);
			}
		}
		shownLineList.Clear();
		timeToNextLine = 0;
	}

	#endregion
}
