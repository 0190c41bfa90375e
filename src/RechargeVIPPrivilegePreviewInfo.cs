/*
 * Popup that pages through VIP levels: setting PreviewVIPLevel redraws the level, recharge
 * requirement and description, and shows or hides the previous and next buttons at the ends of the
 * range.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using KodingKalimochoGames.GoogleAnalyticsPluginInterface;



public class RechargeVIPPrivilegePreviewInfo: UIBasePopUpPanel
{
    public UILabel vipLevelLabel;

    public UILabel conditionLabel;

    public UILabel vipPrivilegeDescriptionLabel;

    public GameObject lastLevelPreviewBtn;

    public GameObject nextLevelPreviewBtn;



    int previewVIPLevel;
    public int PreviewVIPLevel
    {
        get { return previewVIPLevel; }
        set
        {
            previewVIPLevel = value;
            VipPrivilegeShow(previewVIPLevel);
            // Hiding the buttons at level 0 and at the last configured level is what keeps the
            // one-step changes below in range.
            if (previewVIPLevel == 0)
            {
                lastLevelPreviewBtn.SetActive(false);
            }
            else
            {
                lastLevelPreviewBtn.SetActive(true);
            }
            // The top level is read from the entry at Count - 1; with ten entries that is entry 9.
            if (previewVIPLevel == RechargeConfigManager.vipConfigDic[RechargeConfigManager.vipConfigDic.Count - 1].vipLevel)
            {
                nextLevelPreviewBtn.SetActive(false);
            }
            else
            {
                nextLevelPreviewBtn.SetActive(true);
            }
        }
    }


    public void ApplyInfo(int vipLevel)
    {
        PreviewVIPLevel = vipLevel;
    }



    void VipPrivilegeShow(int vipLevel)
    {
        ShowVIPLevel(vipLevel);
        // Both labels read the same config for vipLevel; the condition text shows its vipExp.
        conditionLabel.text =string.Format(LSCManager.GetLS(LSInfo.需要充值_钻石),RechargeConfigManager.GetVipConfig(vipLevel).vipExp);
        vipPrivilegeDescriptionLabel.text = RechargeConfigManager.GetVipConfig(vipLevel).description;
    }

    public void LastLevelPreview()
    {
        PreviewVIPLevel -= 1;
    }

    public void NextLevelPreview()
    {
        PreviewVIPLevel += 1;
    }

    void ShowVIPLevel(int vipLevel)
    {
        vipLevelLabel.text = vipLevel.ToString();   
    }

    /// <summary>
    /// Close this instance.
    /// </summary>
    public void Close()
    {
        PlayCloseAnimation();
    }


    
    /// <summary>
    /// The object is deactivated only after the close animation ends.
    /// </summary>
    public override void OnCloseAnimationFinished()
    {
        base.OnCloseAnimationFinished();
        gameObject.SetActive(false);
    }


}
