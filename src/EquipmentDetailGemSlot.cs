/*
 * A single gem socket on the equipment detail screen. The panel first calls ApplyInfo, which sets
 * the socket background from the slot color and shows the inserted gem's icon. It then calls
 * ApplyGemSlotState, which overlays the state markers and caches the state, the target gem ID and
 * the essence shortfall. OnClick reads those cached values: the two shortage states open a
 * how-to-get tip, and any other state forwards gemSlotNo to the owning panel. The order matters,
 * because ApplyInfo hides the plus sprite and only ApplyGemSlotState shows it again.
 */
using UnityEngine;

public class EquipmentDetailGemSlot : MonoBehaviour 
{
    public EquipmentDetailPanel theEquipmentDetailPanel;
    public int gemSlotNo;
    public UISprite gemSlotBack;
    public UISprite rarityBack;
    public GameObject shinningBack;
    public UISprite gemInsertedSprite;
    public UISprite greenPlusSprite;

    /// <summary>
    /// These three fields are written only by ApplyGemSlotState and read by OnClick. Before the
    /// first call, gemSlotState holds its default, InsertGem, the enum's first member, so a click
    /// goes straight to the panel.
    /// </summary>
    int targetGemItemIDCache;
    EquipmentDetailPanel.GemSlotState gemSlotState;
    double gemEssenceNeededCache;

    public GameObject effect;
    public GameObject noGemMark;

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void ApplyInfo(int gemItemID, int gemSlotColor)
    {
        // The background is set whether or not a gem is inserted. Its sprite name is the prefix
        // plus the helper's name for the slot color.
        gemSlotBack.spriteName = "ItemBack_" + HelperTools.GetGemSlotBackSpriteName(gemSlotColor);
        // The plus sprite always starts hidden here. ApplyGemSlotState re-enables it for the two
        // insertable states.
        greenPlusSprite.gameObject.SetActive(false);
        if (gemItemID > 0)
        {
            gemInsertedSprite.gameObject.SetActive(true);

            ItemConfigManager.ItemConfig itemConfig = ItemConfigManager.GetItemConfig(gemItemID);
            gemInsertedSprite.spriteName = itemConfig.icon;
            gemInsertedSprite.MakePixelPerfect();

            gemSlotBack.gameObject.SetActive(true);
            // rarityBack is optional on this prefab, so every access to it is null-checked.
            if (rarityBack != null)
            {
                rarityBack.gameObject.SetActive(false);
            }

            // Only rarity 9 or above gets the shining backdrop, tinted by rarity. For example,
            // rarity 8 hides it and rarity 10 shows it.
            if (itemConfig.rarity >= 9)
            {
                shinningBack.SetActive(true);
                HelperTools.SetShinningEffectColor(shinningBack,itemConfig.rarity);
            }
            else
            {
                shinningBack.SetActive(false);
            }
        }
        else
        {
            gemInsertedSprite.gameObject.SetActive(false);
            gemSlotBack.gameObject.SetActive(true);
            if (rarityBack != null)
            {
                rarityBack.gameObject.SetActive(false);
            }
            shinningBack.SetActive(false);
        }
    }

    /// <summary>
    /// Each branch sets every overlay's active flag explicitly, so a slot reused for another weapon
    /// keeps no stale markers. The one exception is the InsertGem branch, which leaves shinningBack
    /// untouched, so a high-rarity inserted gem keeps the glow that ApplyInfo gave it.
    /// </summary>
    public void ApplyGemSlotState(EquipmentDetailPanel.GemSlotState targetGemSlotState, int targetGemItemID, double gemEssenceNeeded)
    {
        gemSlotState = targetGemSlotState;
        targetGemItemIDCache = targetGemItemID;
        gemEssenceNeededCache = gemEssenceNeeded;
        if (targetGemSlotState == EquipmentDetailPanel.GemSlotState.DirectInsertAvailable)
        {
            gemInsertedSprite.gameObject.SetActive(false);
            greenPlusSprite.gameObject.SetActive(true);
            // A green plus marks a gem that is already owned and can be inserted directly.
            greenPlusSprite.spriteName = "greenPlus";
            gemSlotBack.gameObject.SetActive(true);
            if (rarityBack != null)
            {
                rarityBack.gameObject.SetActive(false);
            }
            shinningBack.SetActive(false);

            effect.SetActive(false);
            noGemMark.SetActive(false);
        }
        else if (targetGemSlotState == EquipmentDetailPanel.GemSlotState.CompoundAndInsertAvailable)
        {
            gemInsertedSprite.gameObject.SetActive(false);
            greenPlusSprite.gameObject.SetActive(true);
            // A yellow plus marks a slot that is fillable only after compounding a lesser gem.
            greenPlusSprite.spriteName = "yellowPlus";
            gemSlotBack.gameObject.SetActive(true);
            if (rarityBack != null)
            {
                rarityBack.gameObject.SetActive(false);
            }
            shinningBack.SetActive(false);

            effect.SetActive(false);
            noGemMark.SetActive(false);
        }
        else if (targetGemSlotState == EquipmentDetailPanel.GemSlotState.GemEssenceNotEnough || targetGemSlotState == EquipmentDetailPanel.GemSlotState.NotEvenHaveABaseGem)
        {
            gemInsertedSprite.gameObject.SetActive(false);
            greenPlusSprite.gameObject.SetActive(false);
            gemSlotBack.gameObject.SetActive(true);
            if (rarityBack != null)
            {
                rarityBack.gameObject.SetActive(false);
            }
            shinningBack.SetActive(false);

            effect.SetActive(false);
            // Both shortage states show the same no-gem mark. OnClick tells them apart by the
            // cached state.
            noGemMark.SetActive(true);
        }
        else if (targetGemSlotState == EquipmentDetailPanel.GemSlotState.InsertGem)
        {
            gemInsertedSprite.gameObject.SetActive(true);
            greenPlusSprite.gameObject.SetActive(false);
            gemSlotBack.gameObject.SetActive(true);
            if (rarityBack != null)
            {
                rarityBack.gameObject.SetActive(false);
            }

            effect.SetActive(false);
            noGemMark.SetActive(false);
        }

        // These run after the sprite names may have changed, so both sprites are resized to their
        // new source art.
        gemInsertedSprite.MakePixelPerfect();
        greenPlusSprite.MakePixelPerfect();
    }

    public void OnClick()
    {
        if (gemSlotState == EquipmentDetailPanel.GemSlotState.GemEssenceNotEnough)
        {
            // The throwaway item only describes what is missing for the tips panel. Its Num
            // carries the essence shortfall that the panel's CheckGemSlotState computed.
            C_Item tmpItem = new C_Item();
            tmpItem.type = 13;
            tmpItem.ItemID = 13;
            tmpItem.Num = gemEssenceNeededCache;
            UIMain.Instance.theTipsPanel.ShowHowToGetIt(tmpItem);
        }
        else if (gemSlotState == EquipmentDetailPanel.GemSlotState.NotEvenHaveABaseGem)
        {
            // This tip asks how to get the target gem itself, using the cached target ID with a
            // zero count.
            C_Item tmpItem = new C_Item();
            tmpItem.type = 3;
            tmpItem.ItemID = targetGemItemIDCache;
            tmpItem.Num = 0;
            UIMain.Instance.theTipsPanel.ShowHowToGetIt(tmpItem);
        }
        else if (theEquipmentDetailPanel != null)
        {
            theEquipmentDetailPanel.OnGemSlotClicked(gemSlotNo);
        }
    }
}
