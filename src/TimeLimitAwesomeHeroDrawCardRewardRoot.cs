/*
 * Shows the result of an activity draw and lets the player draw again. ApplyInfo sets the redraw
 * count and price, loads the results into shopRewardItems, plays effects and starts the
 * coroutines. A single result fills slot 0, which DelayedShowSingleItem reveals after 0.8 seconds.
 * Several results fill slots 1 to N. After 3 seconds Update starts revealing them one slot each
 * time flyingAnimationFinished is set, and each call to OnFlyAnimationFinished either sets the
 * flag again or pauses the reveal on an entire-card popup until GoOnAnimation. itemCount and
 * maxItemCount are static, so every instance shares them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimeLimitAwesomeHeroDrawCardRewardRoot : MonoBehaviour
{
	public static int drawCardID;

	/// <summary>
	/// Count sent by DrawCardAgain: 10 after a ten-item result, otherwise 1.
	/// </summary>
	public int drawCardTimes = 1;

	public GameObject rewardRoot;

	public ShopRewardItem[] shopRewardItems;

	public GameObject shopRewardBtnObj;

	public UILabel drawAgainBtnLabel;

	public UILabel consumeLabel;

	public int nextDrawCostNum;

	public GameObject singleDrawEffectRoot;

	public ParticleSystem[] singleDrawEffectParticleSystems;

	public GameObject tenDrawEffectRoot;

	public ParticleSystem[] tenDrawEffectParticleSystems;

	private int mainIDCache;

	/// <summary>
	/// Results still to be revealed; counts down from the list count.
	/// </summary>
	private static int itemCount;

	private static int maxItemCount;

	/// <summary>
	/// Total results; the slot being revealed is itemCountrRecord - itemCount + 1, e.g. with 10
	/// results, itemCount 10 gives slot 1 and itemCount 1 gives slot 10.
	/// </summary>
	private int itemCountrRecord;

	private List<GameObject> equipmentEntireCardPropList = new List<GameObject>();

	private List<GameObject> retinueEntireCardPropList = new List<GameObject>();

	private List<C_Item> retinueEntireCardList = new List<C_Item>();

	/// <summary>
	/// One entry per reward slot (11 = slot 0 plus ten); Clear resets each entry to -1.
	/// </summary>
	private int[] entireCardRecord = new int[11];

	private int[] entireCardType = new int[11];

	private int entireCardPoint;

	private int entireCardTypePoint;

	private C_Item singleItemCache;

	private bool flyingAnimationFinished;

	public void ApplyInfo(C_DrawActivityRetinueResponse result, int inputMainID)
	{
		mainIDCache = inputMainID;
		HideItem();
		// Only exactly 10 results count as a ten draw; any other count sets up a single redraw.
		if (result.itemList.Count == 10)
		{
			drawCardTimes = 10;
			nextDrawCostNum = (int)result.nextTenDrawDiamondCost;
		}
		else
		{
			drawCardTimes = 1;
			nextDrawCostNum = result.singleDrawDiamondCost;
		}
		drawAgainBtnLabel.text = string.Format(LSCManager.GetLS(LSInfo.再抽_次), drawCardTimes);
		double diamond = GameData.Instance.playerInfo.Diamond;
		// Red NGUI color markup marks a balance below the redraw price.
		if ((double)nextDrawCostNum <= diamond)
		{
			consumeLabel.text = diamond.ToString() + "/" + nextDrawCostNum;
		}
		else
		{
			consumeLabel.text = "[FF0000]" + diamond.ToString() + "/" + nextDrawCostNum;
		}
		entireCardPoint = (entireCardTypePoint = 0);
		Clear();
		// Several results go into slots 1 to N, so shopRewardItems needs at least Count + 1
		// entries. Otherwise the list must hold at least one item for slot 0.
		if (result.itemList.Count > 1)
		{
			for (int i = 0; i < result.itemList.Count; i++)
			{
				shopRewardItems[i + 1].ApplyInfo(result.itemList[i], this);
				shopRewardItems[i + 1].gameObject.SetActive(false);
			}
			singleDrawEffectRoot.SetActive(false);
			tenDrawEffectRoot.SetActive(true);
			for (int j = 0; j < tenDrawEffectParticleSystems.Length; j++)
			{
				tenDrawEffectParticleSystems[j].Play();
			}
		}
		else
		{
			shopRewardItems[0].ApplyInfo(result.itemList[0], this);
			shopRewardItems[0].gameObject.SetActive(false);
			// Kept so the delayed coroutine can apply the item again once it reveals the slot.
			singleItemCache = result.itemList[0];
			StartCoroutine(DelayedShowSingleItem());
			singleDrawEffectRoot.SetActive(true);
			tenDrawEffectRoot.SetActive(false);
			for (int k = 0; k < singleDrawEffectParticleSystems.Length; k++)
			{
				singleDrawEffectParticleSystems[k].Play();
			}
		}
		maxItemCount = (itemCount = result.itemList.Count);
		itemCountrRecord = result.itemList.Count;
		// The baffle plate stays up until the reveal ends or an entire-card popup appears.
		UIMain.Instance.ShowBafflePlate();
		StartCoroutine(DelayedShowItemsAnimation());
	}

	private IEnumerator DelayedShowSingleItem()
	{
		yield return new WaitForSeconds(0.8f);
		shopRewardItems[0].gameObject.SetActive(true);
		shopRewardItems[0].GetComponent<Animation>().Play();
		UIMain.Instance.HideBafflePlate();
		shopRewardItems[0].ApplyInfo(singleItemCache, this);
		// Types 6 and 7 both open the entire-card box. Type 6 is recorded as 0 and type 7 as 1 in
		// entireCardType[0].
		if (singleItemCache.type == 6 || singleItemCache.type == 7)
		{
			entireCardRecord[0] = 100;
			if (singleItemCache.type == 6)
			{
				entireCardType[0] = 0;
				UIMain.Instance.PopUpGetEntireCardBox(singleItemCache, true);
			}
			else
			{
				entireCardType[0] = 1;
				UIMain.Instance.PopUpGetEntireCardBox(singleItemCache, true);
			}
		}
	}

	private IEnumerator DelayedShowItemsAnimation()
	{
		yield return new WaitForSeconds(3f);
		// Update consumes this flag on its next frame and reveals the first slot.
		flyingAnimationFinished = true;
	}

	public void Update()
	{
		if (flyingAnimationFinished)
		{
			// The flag is cleared before use, so each set reveals at most one slot.
			flyingAnimationFinished = false;
			if (maxItemCount != 1)
			{
				if (itemCount > 0)
				{
					shopRewardItems[itemCountrRecord - itemCount + 1].gameObject.SetActive(true);
					shopRewardItems[itemCountrRecord - itemCount + 1].GetComponent<Animation>().Play();
				}
				else
				{
					UIMain.Instance.HideBafflePlate();
				}
			}
			else
			{
				UIMain.Instance.HideBafflePlate();
			}
		}
	}

	public void OnFlyAnimationFinished()
	{
		// Called before the decrement, so the index points at the slot just revealed. An
		// entire-card item stops the chain until GoOnAnimation sets the flag again; any other item
		// sets it at once.
		if (shopRewardItems[itemCountrRecord - itemCount + 1].isEntireRetinueOrEquipment)
		{
			UIMain.Instance.PopUpGetEntireCardBox(shopRewardItems[itemCountrRecord - itemCount + 1].itemCache, true);
			singleDrawEffectRoot.SetActive(false);
			tenDrawEffectRoot.SetActive(false);
			UIMain.Instance.HideBafflePlate();
		}
		else
		{
			flyingAnimationFinished = true;
		}
		itemCount--;
	}

	/// <summary>
	/// Reveals every remaining slot at 0.2 s intervals in one coroutine. It pops up entire-card
	/// items without pausing and hides the plate at the end.
	/// </summary>
	private IEnumerator ShowItemsAnimation()
	{
		if (maxItemCount != 1)
		{
			while (itemCount > 0)
			{
				yield return new WaitForSeconds(0.2f);
				shopRewardItems[itemCountrRecord - itemCount + 1].gameObject.SetActive(true);
				shopRewardItems[itemCountrRecord - itemCount + 1].GetComponent<Animation>().Play();
				if (shopRewardItems[itemCountrRecord - itemCount + 1].isEntireRetinueOrEquipment)
				{
					UIMain.Instance.PopUpGetEntireCardBox(shopRewardItems[itemCountrRecord - itemCount + 1].itemCache, true);
					singleDrawEffectRoot.SetActive(false);
					tenDrawEffectRoot.SetActive(false);
				}
				itemCount--;
			}
			UIMain.Instance.HideBafflePlate();
		}
		else
		{
			UIMain.Instance.HideBafflePlate();
		}
	}

	/// <summary>
	/// Destroys the objects held in both prop lists and empties all three lists; entireCardType is
	/// not reset.
	/// </summary>
	public void Clear()
	{
		if (equipmentEntireCardPropList != null)
		{
			for (int i = 0; i < equipmentEntireCardPropList.Count; i++)
			{
				UnityEngine.Object.Destroy(equipmentEntireCardPropList[i]);
			}
			equipmentEntireCardPropList.Clear();
		}
		if (retinueEntireCardPropList != null)
		{
			for (int j = 0; j < retinueEntireCardPropList.Count; j++)
			{
				UnityEngine.Object.Destroy(retinueEntireCardPropList[j]);
			}
			retinueEntireCardPropList.Clear();
		}
		retinueEntireCardList.Clear();
		for (int k = 0; k < entireCardRecord.Length; k++)
		{
			entireCardRecord[k] = -1;
		}
	}

	/// <summary>
	/// Resumes the reveal after an entire-card popup and shows the plate again.
	/// </summary>
	public void GoOnAnimation()
	{
		UIMain.Instance.ShowBafflePlate();
		flyingAnimationFinished = true;
	}

	/// <summary>
	/// Uses the count and price set by the last ApplyInfo.
	/// </summary>
	public void DrawCardAgain()
	{
		if (GameData.Instance.playerInfo.Diamond >= (double)nextDrawCostNum)
		{
			GameMain.instance.EnterWaitServerPanel();
			NetSender.instance.SEND_DRAW_ACTIVITY_RETINUE(mainIDCache, drawCardTimes);
		}
		else
		{
			UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(nextDrawCostNum - GameData.Instance.playerInfo.Diamond);
		}
	}

	public void OnConfirmBtnClicked()
	{
		base.gameObject.SetActive(false);
		UIMain.Instance.theFxHideFlagManager.Hide(FlagEnum.TimeLimitAwesomeHeroGetItemGlowTimeTime_Flag);
	}

	public void HideItem()
	{
		for (int i = 0; i < shopRewardItems.Length; i++)
		{
			shopRewardItems[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Type 1 becomes a type 6 item through the equipment config and type 2 becomes a type 7 item
	/// through the retinue config. Both are shown on retinueEntireCardPropList[0], which must hold
	/// an object.
	/// </summary>
	public void OnEntireCardRewardItemClicked(C_Item inputItem)
	{
		UIMain.Instance.PopUpGetEntireCardBox(inputItem, true);
		if (inputItem.type == 1)
		{
			C_Item itemCache = new C_Item
			{
				type = 6,
				Num = 1.0,
				ItemID = EquipmentConfigManger.GetEquipmentConfigForTargetCrack(inputItem.ItemID).ID
			};
			retinueEntireCardPropList[0].gameObject.SetActive(true);
			retinueEntireCardPropList[0].GetComponent<GetEntireEquipOrRetinuePanel>().ApplyInfo(itemCache, true);
		}
		else if (inputItem.type == 2)
		{
			C_Item itemCache2 = new C_Item
			{
				type = 7,
				Num = 1.0,
				ItemID = RetinueConfigManger.GetRetinueConfigForTargetCrack(inputItem.ItemID).ID
			};
			retinueEntireCardPropList[0].gameObject.SetActive(true);
			retinueEntireCardPropList[0].GetComponent<GetEntireEquipOrRetinuePanel>().ApplyInfo(itemCache2, true);
		}
	}
}
