/*
 * Lists the rewards that one cave level may give and lets the player step between levels 1 and 8.
 * Setting RewardPreviewLevelNum rebuilds the list at once. PreviewBtnIsActive must run after each
 * change so the arrow flags and sprites match the new level. Close plays the base pop-up's close
 * animation, and the object is deactivated only when that animation finishes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnchantingRockCaveExplorationRewardPreviewPopUp : UIBasePopUpPanel
{
    public GameObject mysteryCaveRewardPreviewRoot;
    public GeneralItem mysteryCaveRewardPreviewItemTemplate; 

    public UILabel previewLevelLabel;
    public UISprite lastLevelBtnSprite;
    public UISprite nextLevelBtnSprite;

    private bool isLastBtnActive = false;
    private bool isNextBtnActive = false;
    private int rewardPreviewLevelNum;
    /// <summary>
    /// Clones made by RewardPreview; Clear destroys them and empties the list before each rebuild.
    /// </summary>
    private List<GameObject> previewItemList = new List<GameObject>();


    public void ApplyInfo(C_MysteryCaveInfo info)
    {
        RewardPreviewLevelNum = info.curLevel;
        PreviewBtnIsActive();
        PlayPopUpAnimation();
    }

    /// <summary>
    /// 奖励预览 等级层
    /// </summary>
    public int RewardPreviewLevelNum
    {
        get { return rewardPreviewLevelNum; }
        set
        {
            // The stored value is not clamped, so a curLevel of 0 stays 0 while the list and the
            // label show level 1.
            rewardPreviewLevelNum = value;
            RewardPreview(rewardPreviewLevelNum);
        }
    }

    private void RewardPreview(int level)
    {
        if (level <= 0)
        {
            level = 1;
        }
        List<C_Item> itemList = MysteryCaveConfigManager.GetMysteryCaveGoodsRewardItemByCurLevel(level);
        previewLevelLabel.text = string.Format(LSCManager.GetLS(LSInfo._0_层可能获得), level.ToString());

        Clear();
        for (int i = 0; i < itemList.Count; i++)
        {
            // The template is switched on only while it is cloned, so each clone starts active and
            // the template stays hidden.
            mysteryCaveRewardPreviewItemTemplate.gameObject.SetActive(true);
            GameObject go = UnityEngine.Object.Instantiate(mysteryCaveRewardPreviewItemTemplate.gameObject);
            go.transform.parent = mysteryCaveRewardPreviewRoot.transform;
            go.name = "ToolItem" + i;
            go.transform.localScale = mysteryCaveRewardPreviewItemTemplate.transform.localScale;
            go.transform.localRotation = mysteryCaveRewardPreviewItemTemplate.transform.localRotation;
            GeneralItem generalItemProp = go.GetComponent<GeneralItem>();
            generalItemProp.ApplyInfo(itemList[i]);
            previewItemList.Add(go);
            mysteryCaveRewardPreviewItemTemplate.gameObject.SetActive(false);
        }
        // Asks the NGUI grid to lay out the newly added children.
        mysteryCaveRewardPreviewRoot.GetComponent<UIGrid>().repositionNow = true;
    }

    void Clear()
    {
        for(int i = 0; i < previewItemList.Count; i++)
        {
            GameObject.Destroy(previewItemList[i]);
        }
        previewItemList.Clear();
    }

   public void EnterLastLevelPreview()
    {
        if (isLastBtnActive)
        {
            // Lower bound is level 1; from 3 this goes to 2, and the flag check already blocks the
            // click at 1.
            if (RewardPreviewLevelNum <= 1)
                RewardPreviewLevelNum = 1;
            else
                RewardPreviewLevelNum -= 1;

            PreviewBtnIsActive();
        }
    }

   public void EnterNextLevelPreview()
    {
        if (isNextBtnActive)
        {
            // Upper bound is level 8; a curLevel above 8 disables this button but leaves the back
            // button working, so 10 steps down to 9.
            if (RewardPreviewLevelNum >= 8)
                RewardPreviewLevelNum = 8;
            else
                RewardPreviewLevelNum += 1;

            PreviewBtnIsActive();
        }

    }

   private void PreviewBtnIsActive()
    {
        if (RewardPreviewLevelNum <= 1)
        {
            isLastBtnActive = false;
            lastLevelBtnSprite.spriteName = "btnGray";
        }
        else
        {
            isLastBtnActive = true;
            lastLevelBtnSprite.spriteName = "btn";
        }
        if (RewardPreviewLevelNum >= 8)
        {
            isNextBtnActive = false;
            nextLevelBtnSprite.spriteName = "btnGray";
        }
        else
        {
            isNextBtnActive = true;
            nextLevelBtnSprite.spriteName = "btn";
        }
    }

    public void Close()
    {
        // Skips the animation when the pop-up is already hidden, because the panel's ApplyInfo
        // calls this on every refresh.
        if (gameObject.activeSelf)
            PlayCloseAnimation();
    }
   
    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        gameObject.SetActive(false);
    }
    
}
