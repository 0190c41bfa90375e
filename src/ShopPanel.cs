/*
 * Fills the shop's card bags from the store response and switches between the recruit view and the
 * reward view. ApplyInfo resets each bag's FrontAndBackChange and passes bag i the i-th detail.
 * After a draw, ReceiverReward opens the reward view, and RefreshScreen hands the response to
 * every bag; only bags flagged by MarkCardBagDrawCardIDNum merge it. Instance is set in Awake, so
 * it stays null until this component wakes.
 */
using UnityEngine;

public class ShopPanel : MonoBehaviour
{
    public UILabel boxNumLabel;
    public UILabel diamondNumLabel;

    public RetinueRecruitProp[] cardBagProps;

    public GameObject shopRetinueRecruitRoot;
    public ShopRewardRoot shopRewardRoot;

    private bool isOpenVipCard = false;

    public void ApplyInfo(C_EnterStoreResponse result)
    {
        isOpenVipCard = false;
        for (int i = 0; i < cardBagProps.Length; i++)
        {
            // Reads list entries 2 and 3, so the response needs at least four bag details whenever
            // there is any bag prop.
            if (GameData.Instance.playerInfo.vipLevel >= result.cardBagDetailList[2].vipLevel || GameData.Instance.playerInfo.vipLevel >= result.cardBagDetailList[3].vipLevel)
            {
                isOpenVipCard = true;
            }

            FrontAndBackChange theFrontAndBackChange = cardBagProps[i].GetComponent<FrontAndBackChange>();
            theFrontAndBackChange.Init();
            // Bags beyond the response's list are still reset by Init but keep their old data.
            if (i < result.cardBagDetailList.Count)
            {
                cardBagProps[i].ApplyInfo(result.cardBagDetailList[i]);
            }
        }

        SetNumLabel();
    }

    public void ReceiverReward(C_DrawCardResponse result)
    {
        OpenDrawCardRoot();

        shopRewardRoot.ApplyInfo(result);
    }

    private static ShopPanel sInstance;
    public static ShopPanel Instance
    {
        get
        {
            return sInstance;
        }
    }

    void Awake()
    {
        sInstance = this;
    }

    public void OpenDrawCardRoot()
    {
        shopRetinueRecruitRoot.SetActive(false);
        shopRewardRoot.gameObject.SetActive(true);
        // Hides the effect flag and the top account header while rewards show; CloseDarwCardRoot
        // restores both.
        UIMain.Instance.theFxHideFlagManager.Hide(FxHideFlagType.轮转效果);
		UIMain.Instance.topAccountHeadGO.SetActive (false);
    }

    public void CloseDarwCardRoot()
    {
        shopRetinueRecruitRoot.SetActive(true);
        shopRewardRoot.gameObject.SetActive(false);
        UIMain.Instance.theFxHideFlagManager.Show(FxHideFlagType.轮转效果);
		UIMain.Instance.topAccountHeadGO.SetActive (true);
    }

    public void RefreshScreen(C_DrawCardResponse result)
    {
        for (int i = 0; i < cardBagProps.Length; i++)
        {
            cardBagProps[i].Refresh(result);
        }

        SetNumLabel();
    }

    /// <summary>
    /// Call before RefreshScreen so the bag holding this draw ID merges the response.
    /// </summary>
    public void MarkCardBagDrawCardIDNum(int drawCardID)
    {
        for (int i = 0; i < cardBagProps.Length; i++)
        {
            cardBagProps[i].MarkDirtyIfDrawCardIDIs(drawCardID);
        }
    }

    private void SetNumLabel()
    {
        // The item-50005 count goes through TranslateDoubleToGString, while diamonds are shown as
        // a raw number.
        boxNumLabel.text = HelperTools.TranslateDoubleToGString(GameData.Instance.playerInfo.GetItemNum(50005));
        diamondNumLabel.text = GameData.Instance.playerInfo.Diamond.ToString();
    }

    public void ReturnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void Tutorial25_FlipFirstItem()
    {
        cardBagProps[0].GetComponent<FrontAndBackChange>().OnClick();
    }

    public void Tutorial62_FlipSecondItem()
    {
        cardBagProps[1].GetComponent<FrontAndBackChange>().OnClick();
    }

    public void Tutorial26_DrawOneTime()
    {
        // Clicks the first draw button on bag 0's back root, which needs a FrontAndBackChange on
        // the bag and a RetinueRecruitHUD on that root.
        cardBagProps[0].GetComponent<FrontAndBackChange>().backRoot.GetComponent<RetinueRecruitHUD>().drawCardClick[0].OnClick();
    }

    public void GoOnAnimation()
    {
        shopRewardRoot.GoOnAnimation();
    }

    public void Tutorial63_DrawOneTime()
    {
        cardBagProps[1].GetComponent<FrontAndBackChange>().backRoot.GetComponent<RetinueRecruitHUD>().drawCardClick[0].OnClick();
    }
}
