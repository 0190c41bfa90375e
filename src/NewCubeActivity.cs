/*
 * Shows one paid draw activity and runs its draw round trip. ApplyInfo caches the activity info
 * and fills the labels and the reward preview. The draw button checks the remaining draws and the
 * diamonds locally before it sends a request. OnServerConfirm takes the server's reply, updates
 * the cached count and redraws. ApplyInfo must run first, because the handlers read the cached
 * info.
 */
using UnityEngine;

/// <summary>
/// The new cube activity: pay to draw from a pool of goods a limited number of times.
/// </summary>
public class NewCubeActivity : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel descriptionLabel;
    public GeneralItemPropRoot rewardPreviewRoot;
    public UILabel costLabel;
    public UILabel remainTimesLabel;
    public GameObject drawBtn;

    C_ActivityNewCubeInfo infoCache;

    public void ApplyInfo(C_ActivityNewCubeInfo inputInfo, string inputTitle, string inputDescription)
    {
        // Kept so that later clicks and the server reply work on the same object.
        infoCache = inputInfo;
        titleLabel.text = inputTitle;
        descriptionLabel.text = inputDescription;
        rewardPreviewRoot.ApplyInfo(inputInfo.rewardList);
        Refresh();
    }

    void Refresh()
    {
        costLabel.text = infoCache.cost.ToString();
        remainTimesLabel.text = infoCache.remainTimes.ToString();
        // The button is hidden once the remaining count reaches 0, so it can only be pressed while
        // draws remain.
        drawBtn.SetActive(infoCache.remainTimes > 0);
    }

    public void OnDrawBtnClicked()
    {
        if (infoCache.remainTimes <= 0)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.抽奖次数不足));
            return;
        }
        if (GameData.Instance.playerInfo.Diamond < infoCache.cost)
        {
            // The shortfall is passed on, not the full cost: with cost 100 and 30 diamonds, 70 is
            // asked for.
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(infoCache.cost - GameData.Instance.playerInfo.Diamond);
            return;
        }
        // The wait panel is entered before the request is sent, and the reply arrives later in
        // OnServerConfirm.
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACTIVITY_NEWCUBE_DRAW(infoCache.mainID);
    }

    public void OnServerConfirm(C_ActivityNewCubeDrawResponse response)
    {
        // A non-zero result is an error code, and it leaves the cached info unchanged.
        if (response.result != 0)
        {
            HelperTools.HandleErrorMessge(response.result);
            return;
        }
        UIMain.Instance.PopUpGetItemPanel(response.reward);
        // The remaining count is taken from the server instead of being decremented here, so it
        // follows the server's count.
        infoCache.remainTimes = response.remainTimes;
        Refresh();
    }
}
