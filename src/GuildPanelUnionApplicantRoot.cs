/// <summary>
/// Players asking to join, for the master and vice master to accept or reject.
/// </summary>
public class GuildPanelUnionApplicantRoot : UICustomPropRoot
{
    public void ApplyInfo()
    {
        C_UnionDetail detail = GameData.Instance.unionDetailCache;
        CreateProp(detail.requestMemeberList.Count);
        for (int i = 0; i < detail.requestMemeberList.Count; i++)
        {
            customPropList[i].GetComponent<GuildMemberProp>().ApplyInfo(detail.requestMemeberList[i], true);
        }
    }

    /// <summary>
    /// Action 0 accepts, 1 rejects.
    /// </summary>
    public void ProcessApplicant(int memberID, int action)
    {
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_UNION_APPLY_PROCESS(memberID, action);
    }

    /// <summary>
    /// The cached lists were already changed by the reply handler; both lists are redrawn.
    /// </summary>
    public void OnServerConfirmed(C_UnionApplyProcessResponse response)
    {
        ApplyInfo();
        UIMain.Instance.theGuildPanel.alreadyInGuildRoot.guildAffairRoot.unionMemberRoot.ApplyInfo();
    }
}
