/*
 * Shows a single item-gained popup: a label with gold, exp, free text or an item name, played once
 * through an Animation. Text, gold and exp popups destroy their own GameObject after one second.
 * Item popups instead stop the animation after one second. They then hand the object to a
 * SelfUpdating2DEffect that moves it to BattleManager's destination for got items.
 */
using UnityEngine;
using System.Collections;

public class EffectPanelGetItemEffect : MonoBehaviour
{
    public GameObject goldIconGO;
    public GameObject expIconGO;
	public UILabel theLabel;
	public GeneralItem theGeneralItemForGetItemAnimation;
	public Transform animationRoot;
	public Animation theAnimation;

	public void Play(string inputString)
	{
		theLabel.text = inputString;

		PlayAnimationImpl();
	}

	public void PlayGoldAnimation(double goldNum)
	{
        // [FFFF00] and [00FF00] are NGUI color tags, so gold shows yellow and exp green.
        theLabel.text = "[FFFF00]+" + HelperTools.TranslateDoubleToGString(goldNum);

		PlayAnimationImpl();
	}

    public void PlayEXPAnimation(double expNum)
    {
        theLabel.text = "[00FF00]+" + HelperTools.TranslateDoubleToGString(expNum);

        PlayAnimationImpl();
    }

    public void PlayItemAnimation(C_Item targetItem)
    {
        // The display name comes from the config table matching the item's type; any type other
        // than Equip or Retinue is looked up as a plain item.
        if (targetItem.type == (int)ItemGeneralEditor.ItemType.Equip)
        {
            EquipmentConfigManger.EquipmentConfig config = EquipmentConfigManger.GetEquipmentConfig(targetItem.ItemID);
            theLabel.text = config.name;
        }
        else if (targetItem.type == (int)ItemGeneralEditor.ItemType.Retinue)
        {
            RetinueConfigManger.RetinueConfig config = RetinueConfigManger.GetRetinueConfig(targetItem.ItemID);
            theLabel.text = config.name;
        }
        else
        {
            ItemConfigManager.ItemConfig config = ItemConfigManager.GetItemConfig(targetItem.ItemID);
            theLabel.text = config.name;
        }


        theGeneralItemForGetItemAnimation.ApplyInfo(targetItem);
        PlayAnimationImplExtraSelfUpdating2DEffect();
    }

	private void PlayAnimationImpl()
	{
        if (goldIconGO != null)
        {
            // Moves the icon left by half the label's printed width, so a label 100 wide puts it
            // at x = -50.
            goldIconGO.transform.localPosition = new Vector3(-1 * (theLabel.printedSize.x / 2.0f), 0, 0);
        }

        if (expIconGO != null)
        {
            expIconGO.transform.localPosition = new Vector3(-1 * (theLabel.printedSize.x / 2.0f), 0, 0);
        }

		theAnimation.Play();
		Destroy(gameObject, 1.0f);
	}

	private void PlayAnimationImplExtraSelfUpdating2DEffect()
	{
        if (goldIconGO != null)
        {
            goldIconGO.transform.localPosition = new Vector3(-1 * (theLabel.printedSize.x / 2.0f), 0, 0);
        }

        if (expIconGO != null)
        {
            expIconGO.transform.localPosition = new Vector3(-1 * (theLabel.printedSize.x / 2.0f), 0, 0);
        }

        theAnimation.Play();
		StartCoroutine(DelayedStartSelfUpdating2DEffect());
	}

	IEnumerator DelayedStartSelfUpdating2DEffect()
	{
		yield return new WaitForSeconds(1.0f);
		theAnimation.Stop();
		// Folds the animated offset into this transform so the object stays where the animation
		// left it, giving the mover its real starting point.
		transform.localPosition += animationRoot.localPosition;
		animationRoot.localPosition = Vector3.zero;

		SelfUpdating2DEffect script = gameObject.AddComponent<SelfUpdating2DEffect>();
		script.Start(transform.localPosition, BattleManager.Instance.recentGotDestinationForGetItemEffect.transform.localPosition, 1.0f);
	}
}
