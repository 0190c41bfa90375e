using UnityEngine;

/// <summary>
/// Draw button on a card bag face. The HUD tells it which bag and how many draws it stands for;
/// a click asks that HUD to draw.
/// </summary>
public class DrawCardRewardClick : MonoBehaviour
{
    public int drawCardID;
    public int drawCardTimes;

    RetinueRecruitHUD theHUDCache;

    public void GetDrawCardResult(RetinueRecruitHUD inputHUD, int inputDrawCardID, int inputDrawCardTimes)
    {
        theHUDCache = inputHUD;
        drawCardID = inputDrawCardID;
        drawCardTimes = inputDrawCardTimes;
    }

    public void OnClick()
    {
        if (theHUDCache == null)
        {
            return;
        }
        // The reward screen's draw-again button repeats this draw from these statics.
        ShopRewardRoot.drawCardID = drawCardID;
        ShopRewardRoot.drawCardTimes = drawCardTimes;
        theHUDCache.OnDrawCardBtnClicked(drawCardID, drawCardTimes);
    }
}
