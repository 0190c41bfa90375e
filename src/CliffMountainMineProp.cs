using UnityEngine;

/// <summary>
/// One mine on a shared mountain field: its kind, level and owner. A click opens the mine's
/// pop-up.
/// </summary>
public class CliffMountainMineProp : MonoBehaviour
{
    public UISprite mineSprite;
    public UILabel mineLevelLabel;
    public UILabel ownerNameLabel;
    public GameObject ownedBySelfMark;

    int areaIDCache;
    C_CliffMountainMineInfo mineInfoCache;

    public C_CliffMountainMineInfo MineInfo
    {
        get
        {
            return mineInfoCache;
        }
    }

    /// <summary>
    /// Null hides the slot.
    /// </summary>
    public void ApplyInfo(int inputAreaID, C_CliffMountainMineInfo inputMineInfo)
    {
        areaIDCache = inputAreaID;
        mineInfoCache = inputMineInfo;
        if (inputMineInfo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
        MineConfigManager.MineTypeConfig mineTypeConfig = MineConfigManager.GetMineTypeConfig(inputMineInfo.mineType);
        mineSprite.spriteName = mineTypeConfig.mineIcon;
        mineLevelLabel.text = "Lv." + inputMineInfo.level.ToString();
        // An owner ID of zero or below means nobody holds the mine.
        bool hasOwner = inputMineInfo.opponentInfo != null && inputMineInfo.opponentInfo.ID > 0;
        ownerNameLabel.text = hasOwner ? inputMineInfo.opponentInfo.name : string.Empty;
        ownedBySelfMark.SetActive(hasOwner && inputMineInfo.opponentInfo.ID == GameData.Instance.playerInfo.ID);
    }

    public void OnClick()
    {
        if (mineInfoCache == null)
        {
            return;
        }
        UIMain.Instance.theMiningPanel.theCliffMountainMiningFieldPanel.thePopUp.ApplyInfo(areaIDCache, mineInfoCache);
    }
}
