/*
 * One chat row: it builds NGUI colour-coded text for the channel tag, the sender name and the
 * message, and remembers the sender id. Tapping the name offers to send a friend request to that
 * sender.
 */
using UnityEngine;

public class ChatDetail : MonoBehaviour
{
    public UILabel tabLabel;
    public UILabel playerNameLabel;
    public UILabel contentLabel;

    private int playerId;

    public void ApplyInfo(ChatPanel.ChatType tabIndex, string playerName, string content, int playerId)
    {
        switch (tabIndex)
        {
            case ChatPanel.ChatType.World:
                this.tabLabel.text = "[ffff00]【" + LSCManager.GetLS(LSInfo.世界) + "】 [-]";
                break;
            case ChatPanel.ChatType.Guild:
                this.tabLabel.text = "[00ff00]【" + LSCManager.GetLS(LSInfo.公会) + "】 [-]";
                break;
            default:
                this.tabLabel.text = string.Empty;
                break;
        }

        // Each label extends the previous one, so contentLabel holds tag + name + content. For
        // example, "[ffff00]【World】 [-][fec894]Name[-]：hi".
        this.playerNameLabel.text = this.tabLabel.text + "[fec894]" + playerName + "[-]：";
        this.contentLabel.text = this.playerNameLabel.text + content;

        this.playerId = playerId;

        //为新的Collider设定新的边界
        FixBoxCollider(this.tabLabel);
        FixBoxCollider(this.playerNameLabel);
    }

    /// <summary>
    /// Adds a fixed 34 px to the label height. ChatPanel sums these values to size its scroll
    /// offset.
    /// </summary>
    public int GetHeight()
    {
        return this.contentLabel.height + 34;
    }

    public void PlayerNameClick()
    {
        // A negative id makes the name inert.
        if (this.playerId < 0)
        {
            return;
        }

        if (this.playerId == GameData.Instance.playerInfo.ID)
        {
            //不能向自己申请好友
            UIMain.Instance.thePopUpPanel.PopUpSingleBtnMessageBox(LSCManager.GetLS(LSInfo.错误), LSCManager.GetLS(LSInfo.你不能向自己申请好友));
        }
        else
        {
            UIMain.Instance.thePopUpPanel.PopUpTwoBtnMessageBox(LSCManager.GetLS(LSInfo.好友申请), LSCManager.GetLS(LSInfo.向该玩家发送好友申请),
                LSCManager.GetLS(LSInfo.是), LSCManager.GetLS(LSInfo.否));
            // Registered after the popup opens. Only the confirm button gets a handler.
            UIMain.Instance.thePopUpPanel.RegisterClickEvent(OnAddFriendConfirmed, null);
        }
    }

    private void OnAddFriendConfirmed()
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_SOCIAL_FRIEND_SEND_REQ(this.playerId.ToString());
    }

    /// <summary>
    /// Fits the collider to the label with the box extending right and down from the label origin.
    /// For example, a 200×30 label gives center (100, -15) and size (200, 30). Labels without a
    /// BoxCollider are skipped.
    /// </summary>
    private void FixBoxCollider(UILabel uilb)
    {
        if (!uilb.hasBoxCollider)
        {
            return;
        }

        BoxCollider bc = uilb.GetComponent<BoxCollider>();
        bc.center = new Vector3(uilb.width / 2, -uilb.height / 2, 0);
        bc.size = new Vector3(uilb.width, uilb.height, 0);
    }
}
