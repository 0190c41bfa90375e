/*
 * Shows the hang-up package items as GeneralItem props created by CreateProp, turning on the full
 * effect for items whose config chest level is 3. UpdateItemNum rebuilds when the list has grown
 * and otherwise refreshes existing props by matching item id. PlayTakeAllAnimation sends each prop
 * flying to a marker and empties the list.
 */
using UnityEngine;

/// <summary>
/// 显示每日挂机返还物品的　root.
/// Pos: 挂机面板->挂机奖励
/// 若match挂机范围，才会显示
/// </summary>
public class OnHookItemPropRoot : UICustomPropRoot {

	public GameObject flyingDestinationMark;

	public void ApplyInfo()
	{
		// Index i is used in both lists, so CreateProp must leave one prop per package item.
		CreateProp(GameData.Instance.playerInfo.hangUpPackageItemList.Count);
		
		for(int i = 0; i < customPropList.Count; i++)
		{
			
			customPropList[i].GetComponent<GeneralItem>().ApplyInfo(GameData.Instance.playerInfo.hangUpPackageItemList[i]);

			ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig( GameData.Instance.playerInfo.hangUpPackageItemList[i].ItemID );
			
			if(itemConfig.chestBoxLevel == 3)
			{
				customPropList[i].GetComponent<GeneralItem>().wholeRetinueEffect.gameObject.SetActive(true);
			}
			else
			{
				customPropList[i].GetComponent<GeneralItem>().wholeRetinueEffect.gameObject.SetActive(false);
			}
			
		}
		
	}

	public void UpdateItemNum()
	{
		// 应该处理一下, 如果当前个数与上一个的个数不同

		// 并且判定每一个物品是否有不同
		if(customPropList.Count < GameData.Instance.playerInfo.hangUpPackageItemList.Count)
		{

			CreateProp(GameData.Instance.playerInfo.hangUpPackageItemList.Count);
			
			for(int i = 0; i < customPropList.Count; i++)
			{
				
				customPropList[i].GetComponent<GeneralItem>().ApplyInfo(GameData.Instance.playerInfo.hangUpPackageItemList[i]);
				
				ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig( GameData.Instance.playerInfo.hangUpPackageItemList[i].ItemID );
				
				if(itemConfig.chestBoxLevel == 3)
				{
					customPropList[i].GetComponent<GeneralItem>().wholeRetinueEffect.gameObject.SetActive(true);
				}
				else
				{
					customPropList[i].GetComponent<GeneralItem>().wholeRetinueEffect.gameObject.SetActive(false);
				}
				
			}

		}
		else
		{

			for(int i = 0; i < customPropList.Count; i++)
			{
				
				for(int j = 0; j < GameData.Instance.playerInfo.hangUpPackageItemList.Count; j++)
				{
					
					// The first ItemID match wins, so duplicate ids all refresh from the first
					// such entry.
					if(customPropList[i].GetComponent<GeneralItem>().OperatingItemCache.ItemID == GameData.Instance.playerInfo.hangUpPackageItemList[j].ItemID)
					{
						customPropList[i].GetComponent<GeneralItem>().ApplyInfo(GameData.Instance.playerInfo.hangUpPackageItemList[j]);
						
						ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig( GameData.Instance.playerInfo.hangUpPackageItemList[j].ItemID );
						
						if(itemConfig.chestBoxLevel == 3)
						{
							customPropList[i].GetComponent<GeneralItem>().wholeRetinueEffect.gameObject.SetActive(true);
						}
						else
						{
							customPropList[i].GetComponent<GeneralItem>().wholeRetinueEffect.gameObject.SetActive(false);
						}

						break;
					}
				}
			}
		}
	}

	public void PlayTakeAllAnimation()
	{
		
		for(int i = 0; i < customPropList.Count; i++)
		{
			// 通过数学表达式,将数量变化播出动画.
			
			SelfUpdating2DEffect FlyingProp = customPropList[i].AddComponent<SelfUpdating2DEffect>();
			
			// Each prop moves from its own local position to the marker's over 1 second.
			FlyingProp.Start(customPropList[i].transform.localPosition, 
			                 flyingDestinationMark.transform.localPosition, 1f );
		}
		
		// Only the list is cleared; the prop GameObjects are not destroyed here.
		customPropList.Clear();
	}
	
	/// <summary>
	/// 播放1个收获的闪动
	/// </summary>
	public void PlayBagAnimation()
	{

	}
}
