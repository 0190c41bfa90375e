/*
 * Keeps two RetinueRecruitHUD views of one card bag in step; every call forwards to both, so the
 * array needs at least two entries. Before a draw response arrives, a Mark method flags the HUDs.
 * Refresh then merges the response only when a flag is set and clears both flags; otherwise it
 * just re-renders cached data.
 */
using UnityEngine;

public class RetinueRecruitProp : MonoBehaviour
{
    public RetinueRecruitHUD[] retinueRecruitHUD;

    public void ApplyInfo(C_CardBagDetail result)
    {
        retinueRecruitHUD[0].ApplyInfo(result);
        retinueRecruitHUD[1].ApplyInfo(result);
    }

    public void Refresh(C_DrawCardResponse result)
    {
        // If either flag is set, the response is treated as this bag's, so both views merge it and
        // both flags clear.
        if (retinueRecruitHUD[0].waitingForNetResult || retinueRecruitHUD[1].waitingForNetResult)
        {
            retinueRecruitHUD[0].waitingForNetResult = false;
            retinueRecruitHUD[1].waitingForNetResult = false;
            retinueRecruitHUD[0].Refresh(result);
            retinueRecruitHUD[1].Refresh(result);
        }
        else
        {
            retinueRecruitHUD[0].SimplyRefresh();
            retinueRecruitHUD[1].SimplyRefresh();
        }
    }

    public void MarkAsDirty()
    {
        retinueRecruitHUD[0].waitingForNetResult = true;
        retinueRecruitHUD[1].waitingForNetResult = true;
    }

    /// <summary>
    /// Flags each HUD that owns a draw button with this ID; Refresh then merges into both HUDs
    /// whenever either one is flagged.
    /// </summary>
    public void MarkDirtyIfDrawCardIDIs(int inputDrawCardID)
    {
        for (int i = 0; i < retinueRecruitHUD[0].drawCardClick.Length; i++)
        {
            if (retinueRecruitHUD[0].drawCardClick[i] != null)
            {
                if (retinueRecruitHUD[0].drawCardClick[i].drawCardID == inputDrawCardID)
                {
                    retinueRecruitHUD[0].waitingForNetResult = true;
                }
            }    
        }

        for (int i = 0; i < retinueRecruitHUD[1].drawCardClick.Length; i++)
        {
            if (retinueRecruitHUD[1].drawCardClick[i] != null)
            {
                if (retinueRecruitHUD[1].drawCardClick[i].drawCardID == inputDrawCardID)
                {
                    retinueRecruitHUD[1].waitingForNetResult = true;
                }
            }
        }
    }
}
