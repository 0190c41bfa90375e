/*
 * Drives the soul contract activity view from one cached contract info reply. Refresh shows either
 * the partner panel or the search panel, which can also show a looked-up candidate and an
 * applicant. Each button sends one request behind the wait panel. The server callbacks either
 * replace the whole cache through ApplyInfo or change one part of it and redraw.
 */
using UnityEngine;

/// <summary>
/// The soul contract: two players bind themselves for a bonus. Without a partner the player looks
/// another up by ID and asks, or approves someone who asked; with one, the partner is shown and
/// the contract can be ended (after 72 hours).
/// </summary>
public class SoulContractActivity : MonoBehaviour
{
    /// <summary>
    /// A contract can be ended only this long after signing.
    /// </summary>
    const long MinimumContractMS = 72L * 3600L * 1000L;

    public GameObject contractedRoot;
    public UILabel partnerNameLabel;
    public UILabel partnerLevelLabel;
    public UILabel partnerBattlePowerLabel;
    public UILabel signTimeLabel;

    public GameObject notContractedRoot;
    public UIInput searchInput;
    public GameObject candidateRoot;
    public UILabel candidateNameLabel;
    public UILabel candidateLevelLabel;
    public GameObject applicantRoot;
    public UILabel applicantNameLabel;
    public UILabel applicantLevelLabel;

    C_ActivityContractInfo infoCache;
    C_ContractPlayerInfo candidateCache;

    public void ApplyInfo(C_ActivityContractInfo inputInfo)
    {
        infoCache = inputInfo;
        // A new contract reply drops any candidate that was looked up earlier.
        candidateCache = null;
        Refresh();
    }

    bool HasPartner
    {
        get
        {
            // A partner counts only when it is present with an ID above 0; a null partner and an
            // ID of 0 both mean no contract.
            return infoCache.partner != null && infoCache.partner.id > 0;
        }
    }

    void Refresh()
    {
        contractedRoot.SetActive(HasPartner);
        notContractedRoot.SetActive(!HasPartner);
        if (HasPartner)
        {
            partnerNameLabel.text = infoCache.partner.name;
            partnerLevelLabel.text = infoCache.partner.level.ToString();
            partnerBattlePowerLabel.text = HelperTools.TranslateDoubleToGString(infoCache.partner.battlePower);
            signTimeLabel.text = HelperTools.GetTimeString(infoCache.signTime);
            // While contracted, the candidate and applicant widgets are left untouched, since
            // their root is hidden.
            return;
        }
        candidateRoot.SetActive(candidateCache != null);
        if (candidateCache != null)
        {
            candidateNameLabel.text = candidateCache.name;
            candidateLevelLabel.text = candidateCache.level.ToString();
        }
        bool hasApplicant = infoCache.applicant != null && infoCache.applicant.id > 0;
        applicantRoot.SetActive(hasApplicant);
        if (hasApplicant)
        {
            applicantNameLabel.text = infoCache.applicant.name;
            applicantLevelLabel.text = infoCache.applicant.level.ToString();
        }
    }

    public void OnSearchBtnClicked()
    {
        int playerID;
        // Only a whole number, after trimming spaces, is sent; anything else shows a message and
        // sends nothing.
        if (!int.TryParse(searchInput.value.Trim(), out playerID))
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.请输入玩家ID或者玩家名));
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACTIVITY_CONTRACT_QUERRY(playerID);
    }

    /// <summary>
    /// The looked-up player comes back as the reply's partner.
    /// </summary>
    public void OnQueryResponse(C_ActivityContractInfo contractInfo)
    {
        // The reply's other fields are not kept; only its partner becomes the candidate.
        candidateCache = contractInfo.partner;
        Refresh();
    }

    public void OnSignBtnClicked()
    {
        if (candidateCache == null)
        {
            return;
        }
        // Copying to a local makes the confirm callback invite the player shown at click time,
        // even if a later reply replaces candidateCache first.
        C_ContractPlayerInfo candidate = candidateCache;
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.您确定要与_签约后略), candidate.name), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_ACTIVITY_SIGN_APPLY(candidate.id);
        }, null);
    }

    public void OnSignServerRespoonse()
    {
        UIMain.Instance.PopUpSelfDisappearPopUpPanel(LSCManager.GetLS(LSInfo.邀请已发送));
        // Once the invitation is sent, the candidate is cleared and the search view returns to
        // empty.
        candidateCache = null;
        Refresh();
    }

    public void OnApproveBtnClicked()
    {
        if (infoCache.applicant == null)
        {
            return;
        }
        GameMain.instance.EnterWaitServerPanel();
        NetSender.instance.SEND_ACTIVITY_CONTRACT_APPROVE(infoCache.applicant.id);
    }

    public void OnApproveServerResponse(C_ActivityContractInfo newContractInfo)
    {
        ApplyInfo(newContractInfo);
    }

    public void OnCancelBtnClicked()
    {
        if (!HasPartner)
        {
            return;
        }
        // signTime and Local_MS are both in milliseconds. A contract signed 50 hours ago gives
        // 180,000,000, below the limit of 259,200,000, so ending it is refused.
        if (GameTimeManager.instance.Local_MS - infoCache.signTime < MinimumContractMS)
        {
            UIMain.Instance.PopUpSingelBtnMessageBox(LSCManager.GetLS(LSInfo.提示), LSCManager.GetLS(LSInfo.签约后需满72小时才能解约));
            return;
        }
        UIMain.Instance.PopUpMessageBox(LSCManager.GetLS(LSInfo.提示), string.Format(LSCManager.GetLS(LSInfo.你正要与_解约解约后你与此玩家将在3天内不能相互签约), infoCache.partner.name), delegate
        {
            GameMain.instance.EnterWaitServerPanel();
            NetSender.instance.SEND_ACTIVITY_CONTRACT_CANCEL();
        }, null);
    }

    public void OnCancelServerResponse(C_ActivityContractInfo newContractInfo)
    {
        ApplyInfo(newContractInfo);
    }

    /// <summary>
    /// The partner's details changed on the server.
    /// </summary>
    public void UpdateContractInfo(C_ContractPlayerInfo inputPartner)
    {
        // ApplyInfo must have run first. A partner with ID 0 here switches the view back to the
        // search panel.
        infoCache.partner = inputPartner;
        Refresh();
    }
}
