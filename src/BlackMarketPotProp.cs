using UnityEngine;

/// <summary>
/// One pot at the black marketeer's: the goods inside once smashed, and whether it is smashed.
/// </summary>
public class BlackMarketPotProp : MonoBehaviour
{
    public GeneralItem theGeneralItem;
    public GameObject brokenMark;
    public GameObject highLightMark;

    C_BlackMarketPot potCache;

    /// <summary>
    /// Null hides the pot.
    /// </summary>
    public void ApplyInfo(C_BlackMarketPot inputPot, bool highLighted)
    {
        potCache = inputPot;
        gameObject.SetActive(inputPot != null);
        if (inputPot == null)
        {
            return;
        }
        theGeneralItem.ApplyInfo(inputPot.item);
        brokenMark.SetActive(inputPot.isHit);
        highLightMark.SetActive(highLighted);
    }

    public void OnClick()
    {
        if (potCache != null)
        {
            UIMain.Instance.theBlackMarketeerPanel.OnPotClicked(potCache);
        }
    }
}
