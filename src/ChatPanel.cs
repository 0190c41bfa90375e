/*
 * Chat screen with a world tab and a guild tab. ChangeChatType updates the tab highlight and the
 * input layout, then calls ApplyInfo. ApplyInfo zeroes that tab's unread count, refreshes the
 * badges and rebuilds the rows from GameData.chatContentList using pooled ChatDetail objects, then
 * scrolls to the bottom a frame later. Sending filters the text, caches the message in
 * GameData.playerSendChat and sends it to the server. In the world tab, sending with a zero count
 * of item 50012 first goes through a 20-diamond confirmation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChatPanel : MonoBehaviour
{
    /// <summary>
    /// The numeric values index channelSpList, SAMList, chatUnReadNumList and chatContentList, so
    /// these lists must share this order.
    /// </summary>
    public enum ChatType
    {
        World = 0,
        Guild = 1,
    }

    public List<UISprite> channelSpList;

    public UILabel costNumLabel;
    public UILabel HaveNumLabel;
    public UIInput theInput;
    public GameObject suonaRoot;
    public GameObject inputRoot;

    public GameObject contentPanel;
    public UITable uiTable;
    public GameObject contentTemplate;

    /// <summary>
    /// The pool only grows. Rows are hidden and reused rather than destroyed.
    /// </summary>
    public List<GameObject> contentPool = new List<GameObject>();

    public List<SingleAlertMark> SAMList;

    public ChatType currentChatType;
    
    /// <summary>
    /// Clicking the active tab returns early and does not rebuild the list.
    /// </summary>
    public void WorldChannelClick()
    {
        if (this.currentChatType == ChatType.World)
        {
            return;
        }

        ChangeChatType(ChatType.World);
    }

    public void GuildChannelClick()
    {
        if (this.currentChatType == ChatType.Guild)
        {
            return;
        }

        ChangeChatType(ChatType.Guild);
    }

    public void OnReturnClick()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    private void ChangeChatType(ChatType theCT)
    {
        for (int i = 0; i < channelSpList.Count; i++)
        {
            // Sprite i is highlighted when it matches the tab's enum value.
            if ((int)theCT == i)
            {
                channelSpList[i].spriteName = "TapHighlight";
            }
            else
            {
                channelSpList[i].spriteName = "Tap";
            }
        }

        // World chat shows the horn area and raises the input to make room for it. Guild chat
        // hides the horn area and moves the input down.
        if (theCT == ChatType.World)
        {
            suonaRoot.SetActive(true);
            inputRoot.transform.localPosition = new Vector3(0.0f, 125.0f, 0.0f);
        }
        else if (theCT == ChatType.Guild)
        {
            suonaRoot.SetActive(false);
            inputRoot.transform.localPosition = new Vector3(0.0f, 80.0f, 0.0f);
        }

        this.currentChatType = theCT;
        ApplyInfo();
    }

    public void ApplyInfo()
    {
        // The cost and count labels are only refreshed for world chat.
        if (this.currentChatType == ChatType.World)
        {
            costNumLabel.text = "1";
            this.HaveNumLabel.text = GameData.Instance.playerInfo.GetItemNum(50012).ToString();
        }

        //将当前的未读数置为0
        if (GameData.Instance.chatUnReadNumList.Count > (int)this.currentChatType)
        {
            GameData.Instance.chatUnReadNumList[(int)this.currentChatType] = 0;
        }

        UpdateSingleAlertMark();
        ClearContentPanel();

        // With no messages for this tab, the panel stays empty after the clear above.
        if (GameData.Instance.chatContentList == null || GameData.Instance.chatContentList.Count <= (int)this.currentChatType)
        {
            Debug.Log("GameData.Instance.chatStringList还没有数据");
            return;
        }

        int totalHeight = 0;
        List<C_ChatContent> currentChatContentList = GameData.Instance.chatContentList[(int)this.currentChatType];
        for (int index = 0; index < currentChatContentList.Count; index++)
        {
            GameObject theGO;

            // Pooled rows are reused by index, and new ones are created only when the message
            // count exceeds the pool.
            if (index < this.contentPool.Count)
            {
                theGO = this.contentPool[index];
            }
            else
            {
                theGO = NGUITools.AddChild(this.uiTable.gameObject, this.contentTemplate);
                this.contentPool.Add(theGO);
            }

            ChatDetail theCD = theGO.GetComponent<ChatDetail>();
            if (theCD == null)
            {
                Debug.LogError("严重错误，第" + index + "个缺少ChatDetail组件");
                continue;
            }

            theCD.ApplyInfo(this.currentChatType, currentChatContentList[index].playerName, currentChatContentList[index].content, currentChatContentList[index].playerId);

            theGO.SetActive(true);  //ContentDetail的Start方法延后

            int singleHeight = theCD.GetHeight();
            totalHeight += singleHeight;
        }

        // Hides the template so it never shows as an extra row.
        this.contentTemplate.SetActive(false);

        //处理总体的剩余高度，用来调节滚动值
        float sv_heigh = this.contentPanel.GetComponent<UIPanel>().GetViewSize().y;
        // Scrolls by the overflow. For example, 900 px of rows in a 600 px view gives 300, which
        // brings the end of the list into view. When the rows fit, the value is 0.
        float delta = Mathf.Max(0, totalHeight - sv_heigh);
        StartCoroutine(DelayedResetPosition(1, delta));
    }

    /// <summary>
    /// Waits the given number of frames, one here, so rows just activated have run Start before the
    /// table repositions. The reposition happens before the scroll reset and move.
    /// </summary>
    private IEnumerator DelayedResetPosition(int frame, float relativeHeight)
    {
        while (frame > 0)
        {
            yield return 0;
            frame -= 1;
        }

        this.uiTable.Reposition();
        this.contentPanel.GetComponent<UIScrollView>().ResetPosition();
        this.contentPanel.GetComponent<UIScrollView>().MoveRelative(new Vector3(0.0f, relativeHeight, 0.0f));
    }

    private void ClearContentPanel()
    {
        for (int index = 0; index < this.contentPool.Count; index++)
        {
            this.contentPool[index].SetActive(false);
        }
    }

    public void OnSendBtnClick()
    {
        if (string.IsNullOrEmpty(theInput.value))
        {
            return;
        }

        // When the player has no horns: with at least 20 diamonds, confirming the message box
        // sends the message; otherwise only a notice is shown and nothing is sent.
        if (this.currentChatType == ChatType.World && GameData.Instance.playerInfo.GetItemNum(50012) == 0)
        {
            //消息盒子：喇叭不足。您的喇叭和钻石都不够了，不能发言了。
            Debug.Log("喇叭数量不足");
            if (GameData.Instance.playerInfo.Diamond >= 20)
            {
                UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.喇叭不足), LSCManager.GetLS(LSInfo.您的喇叭不足_是否使用20钻石购买喇叭并发言), SendContentImp, null);
            }
            else
            {
                UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.喇叭不足), LSCManager.GetLS(LSInfo.您的喇叭和钻石都不够了_不能发言了));
            }
        }
        else
        {
            SendContentImp();
        }
    }

    private void SendContentImp()
    {
        //过滤非法字符串2016/4/13
        string lstrFilteredContent = KeywordsFilterManager.Instance.FilterIllegalityWords(this.theInput.value);

        //缓存玩家发出的消息，根据返回是否成功再判断要不要显示出来
        C_ReceiveChatContentResponse cachePlayerSend = GameData.Instance.playerSendChat;
        // The cached object is reused across sends, so each send overwrites the previous one's
        // fields.
        if (cachePlayerSend == null)
        {
            cachePlayerSend = new C_ReceiveChatContentResponse();
            GameData.Instance.playerSendChat = cachePlayerSend;
        }
        // World 0 maps to 1 and Guild 1 maps to 2, as the existing comment specifies.
        cachePlayerSend.tabId = (int)this.currentChatType + 1;       //在和数据服务器的通信中，规定1、2、3依次是世界聊天、公会聊天、玩家间聊天
        cachePlayerSend.playerName = GameData.Instance.playerInfo.Name;
        cachePlayerSend.content = lstrFilteredContent;
        cachePlayerSend.sendTime = GameTimeManager.instance.Local_MS;
        cachePlayerSend.playerId = GameData.Instance.playerInfo.ID;

        // The input is cleared before sending, and the text is not kept locally.
        this.theInput.value = string.Empty;

        // 发送消息后要注意，清空聊天内容，并且消除小红点 
        //在收到数据服务器的反馈后，才清除聊天信息

        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SendChatContent(cachePlayerSend.tabId, cachePlayerSend.playerName, lstrFilteredContent, cachePlayerSend.sendTime);
    }

    public void FocusTheInput()
    {
        this.theInput.value = string.Empty;
        this.theInput.isSelected = true;
    }

    /// <summary>
    /// Shows each tab's unread count or hides its badge at zero. The current tab's badge is then
    /// always hidden. SAMList must be at least as long as chatUnReadNumList.
    /// </summary>
    public void UpdateSingleAlertMark()
    {
        List<int> chatUnReadNumList = GameData.Instance.chatUnReadNumList;

        for (int index = 0; index < chatUnReadNumList.Count; index++)
        {
            if (this.SAMList[index] == null)
            {
                Debug.LogError("alertmark不存在");
                continue;
            }

            if (chatUnReadNumList[index] == 0)
            {
                this.SAMList[index].Hide();
            }
            else
            {
                this.SAMList[index].Show(chatUnReadNumList[index]);
            }
        }

        this.SAMList[(int)this.currentChatType].Hide();
    }
}
