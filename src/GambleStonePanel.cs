/*
 * Drives a row of gamble-master buttons whose enabled state follows a list of master infos, plus a
 * label showing the player's HonorlessStoneOre count. Button clicks show the wait-server panel and
 * send a gamble or summon request. A plain server confirmation reapplies the stored player list at
 * once. A confirmation with several steps instead queues one info list per step, and Update
 * applies one every 0.3 seconds under a baffle plate. When the queue is empty, Update hides the
 * plate and pops up the cached rewards; the queue, the animation flag and the reward cache are
 * what link the confirmation handler to Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GambleStonePanel : MonoBehaviour
{
    public UILabel mysteryStoneOreNumLabel;
    public UIButton[] gambleMasters;

    /// <summary>
    /// Each entry is one reveal frame holding a full list of master infos; Update removes one entry
    /// per timeThreshold while inAnimation is set.
    /// </summary>
    private Queue<List<C_GambleStoneMasterInfo>> gambleMasterInfoQueue = new Queue<List<C_GambleStoneMasterInfo>>();
    private bool inAnimation = false;
    /// <summary>
    /// Seconds between two applied frames.
    /// </summary>
    private float timeThreshold = 0.3f;
    private float accumlatedTime = 0.0f;

    public AudioClip theUnlockClip;
    /// <summary>
    /// Filled when the server confirms and shown only after the last queued frame has been applied.
    /// </summary>
    List<C_Item> rewardItemListCache = new List<C_Item>();

    public GameObject descriptionRoot;

    public void Update()
    {
        if (inAnimation)
        {
            accumlatedTime += Time.deltaTime;
            if (accumlatedTime >= timeThreshold)
            {
                // Subtracting instead of zeroing keeps the overshoot, so frame timing does not
                // drift: with a 0.3 threshold and 0.35 accumulated, 0.05 carries into the next
                // wait.
                accumlatedTime -= timeThreshold;

                if (gambleMasterInfoQueue.Count > 0)
                {
                    List<C_GambleStoneMasterInfo> inputInfoList = gambleMasterInfoQueue.Dequeue();
                    ApplyInfo(inputInfoList ,true);
                }
                else
                {
                    // Queue empty: the last frame stays visible for one more full threshold before
                    // the plate is hidden and the rewards appear.
                    inAnimation = false;
                    UIMain.Instance.HideBafflePlate();
                    UIMain.Instance.PopUpGetItemPanel(rewardItemListCache);
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the ore label first, then applies the master list stored on the player info.
    /// </summary>
    public void ApplyInfo(bool playSound)
    {
        UpdateMysteryStoneOreNum();
        ApplyInfo(GameData.Instance.playerInfo.gambleStoneMasterInfoList, playSound);
    }

    public void ApplyInfo(List<C_GambleStoneMasterInfo> inputInfoList)
    {
        ApplyInfo(inputInfoList, false);
    }

    /// <summary>
    /// Buttons are indexed by ID - 1, so IDs must be 1-based and no larger than
    /// gambleMasters.Length. Unlocked entries get Normal state and an enabled collider; locked ones
    /// get Disabled state and no collider, which stops clicks. With playAudio the clip plays once
    /// for every unlocked entry in the list, not just for newly unlocked ones.
    /// </summary>
    public void ApplyInfo(List<C_GambleStoneMasterInfo> inputInfoList ,bool playAudio)
    {
        for (int i = 0; i < inputInfoList.Count; i++)
        {
            bool isUnlock = inputInfoList[i].isUnlock;

            if (isUnlock)
            {
                gambleMasters[inputInfoList[i].ID - 1].SetState(UIButtonColor.State.Normal, true);
                gambleMasters[inputInfoList[i].ID - 1].GetComponent<BoxCollider>().enabled = true;
                if (playAudio)
                {
                    ///播放解锁音效
                    NGUITools.PlaySound(theUnlockClip,0.3f);
                }
            }
            else
            {
                gambleMasters[inputInfoList[i].ID - 1].SetState(UIButtonColor.State.Disabled, true);
                gambleMasters[inputInfoList[i].ID - 1].GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    public void UpdateMysteryStoneOreNum()
    {
        mysteryStoneOreNumLabel.text = GameData.Instance.playerInfo.GetItemNum((int)SpecialItemID.HonorlessStoneOre).ToString();
    }

    /// <summary>
    /// Every numbered button handler forwards to the same request; which button was pressed is not
    /// passed on.
    /// </summary>
    public void OnSingularGambleStoneBtnClicked1()
    {
        OnGambleStoneBtnClicked();
    }

    public void OnSingularGambleStoneBtnClicked2()
    {
        OnGambleStoneBtnClicked();
    }

    public void OnSingularGambleStoneBtnClicked3()
    {
        OnGambleStoneBtnClicked();
    }

    public void OnSingularGambleStoneBtnClicked4()
    {
        OnGambleStoneBtnClicked();
    }

    public void OnSingularGambleStoneBtnClicked5()
    {
        OnGambleStoneBtnClicked();
    }

    /// <summary>
    /// Sends false here; the one-button gamble in OnOneBtnGambleStoneBtnClicked sends true.
    /// </summary>
    public void OnGambleStoneBtnClicked()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendGambleStone(false);
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnDescriptionBtnClicked()
    {
        descriptionRoot.SetActive(true);
    }

    public void OnCloseDescriptionBtnClicked()
    {
        descriptionRoot.SetActive(false);
    }

    /// <summary>
    /// Required VIP level comes from config. At or above it, a confirm box with 200 formatted into
    /// its text runs OnSummonCainBtnClickedImpl on confirm; below it, the VIP panel shows the
    /// required level.
    /// </summary>
    public void OnSummonCainBtnClicked()
    {
        int vipLevel = RechargeConfigManager.GetSummonCainConfigLevel();
        if (GameData.Instance.playerInfo.vipLevel >= vipLevel)
        {
            UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.召唤凯恩),
                                            string.Format(LSCManager.GetLS(LSInfo.您是否需要花费_钻石直接召唤凯恩),
                                                          200),
                                            OnSummonCainBtnClickedImpl, null);
        }
        else
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(vipLevel);
        }
    }

    void OnSummonCainBtnClickedImpl()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendSummonCain();
    }


    public void OnSummonCainServerConfirmed()
    {
        Debug.LogError("OnSummonCainServerConfirmed called");

        ApplyInfo(true);
    }

    /// <summary>
    /// Same VIP gate as summoning, but on success the request is sent at once without a confirm
    /// box.
    /// </summary>
    public void OnOneBtnGambleStoneBtnClicked()
    {
        int vipLevel = RechargeConfigManager.GetOneBtnGambleStoneLevel();

        if (GameData.Instance.playerInfo.vipLevel >= vipLevel)
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SendGambleStone(true);
        }
        else
        {
            UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(vipLevel);
        }
    }

    public void OnGambleStoneServerConfirmed()
    {
        Debug.LogError("OnGambleStoneServerConfirmed");
        ApplyInfo(true);
    }

    /// <summary>
    /// The reward cache is cleared before refilling so rewards from an earlier round don't mix in.
    /// Resetting accumulatedTime makes the first frame appear a full threshold after this call.
    /// Frames are queued in response order; an empty response just ends the animation and shows the
    /// rewards after one threshold.
    /// </summary>
    public void OnGambleStoneServerConfirmed(List<List<C_GambleStoneMasterInfo>> response , List<C_Item> inputRewardItemList)
    {
        rewardItemListCache.Clear();
        rewardItemListCache.AddRange(inputRewardItemList);
        
        UpdateMysteryStoneOreNum();
        UIMain.Instance.ShowBafflePlate();
        accumlatedTime = 0.0f;
        inAnimation = true;

        for (int i = 0; i < response.Count; i++)
        {
            gambleMasterInfoQueue.Enqueue(response[i]);
        }
    }

    public void OnSecretStoneBagBtnClicked()
    {
        Debug.LogError("OnSecretStoneBagBtnClicked");
        UIMain.Instance.FadeToUIState(UIState.MysteryStoneBagState);
        UIMain.Instance.theMysteryStoneBagPanel.ApplyInfo();
    }

    public void OnGambleStoneRefineBtnClicked()
    {
        // When the refine function is locked, the click does nothing here.
        if (HelperTools.CheckFunctionUnlocked((int)UnlockFunction.HonorlessStoneRefine))
        {
            UIMain.Instance.FadeToUIState(UIState.GambleStoneRefineState);
        }
    }
    
}
