/*
 * Shows the player's HonorlessStoneOre count and, when that function is unlocked, leads to the
 * gamble-stone state; return goes back to the previous UI state.
 */
using UnityEngine;

public class GriftOfTrialsPanel : MonoBehaviour 
{
    public UILabel mysteryStoneOreNumLabel;

    public void ApplyInfo()
    {
        mysteryStoneOreNumLabel.text = GameData.Instance.playerInfo.GetItemNum((int)SpecialItemID.HonorlessStoneOre).ToString();
    }

    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }

    public void OnGambleStoneBtnClicked()
    {
        if (HelperTools.CheckFunctionUnlocked((int)UnlockFunction.HonorlessStone))
        {
            UIMain.Instance.FadeToUIState(UIState.GambleStoneState);
        }
    }

    public void OnResetBtnClicked()
    {

    }

    public void OnChallengeBtnClicked()
    {

    }
}
