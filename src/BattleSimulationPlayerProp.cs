/*
 * Shows one side's player during playback: name, portrait, HP slider and optional HP text, plus a
 * floating number for damage or healing. InitPlayerMaxHP sets both the maximum and current HP.
 * GetDamage and Heal then move the current HP, clamped between 0 and the maximum, refresh the
 * slider and text, and show the number for one second through a coroutine.
 */
using System.Collections;
using UnityEngine;

public class BattleSimulationPlayerProp : MonoBehaviour
{
    public UISprite playerPortrait;
    public UILabel playerNameLabel;
    public string playerNameCache;
    public UILabel hpLabel;
    public UISlider hpSlider;
    public BattleSimulationSingleRetinueDamageLabel theDamageLabel;
    private double maxHP;
    private double recentHP;

    public void Clear()
    {
        hpLabel.text = string.Empty;
        hpSlider.gameObject.SetActive(false);
        theDamageLabel.gameObject.SetActive(false);
    }

    public void InitInChangingFormation(string inputName, bool ismale)
    {
        playerNameLabel.text = inputName;
        playerNameCache = inputName;
        // Picks the portrait sprite from the gender flag.
        playerPortrait.spriteName = ((!ismale) ? "FemalePortrait" : "MalePortrait");
    }

    public void InitPlayerMaxHP(double inputMaxHP)
    {
        playerNameLabel.text = string.Empty;
        // Starts at full HP, so the slider begins at 1.
        maxHP = (recentHP = inputMaxHP);
        hpLabel.text = ((!BattleSimulationPanel.showHPLabel) ? string.Empty : (HelperTools.TranslateDoubleToGString(recentHP) + "/" + HelperTools.TranslateDoubleToGString(maxHP)));
        hpSlider.gameObject.SetActive(true);
        hpSlider.value = (float)(recentHP / maxHP);
    }

    public void PlayAnimation()
    {
        GetComponent<Animation>().Play();
    }

    public void GetDamage(double inputDamage)
    {
        // Clamped at 0. For example, 50 HP taking 80 damage shows 0 HP, while the label still
        // reads -80.
        recentHP -= inputDamage;
        if (recentHP < 0.0) {
            recentHP = 0.0;
        }
        hpLabel.text = ((!BattleSimulationPanel.showHPLabel) ? string.Empty : (HelperTools.TranslateDoubleToGString(recentHP) + "/" + HelperTools.TranslateDoubleToGString(maxHP)));
        hpSlider.value = (float)(recentHP / maxHP);
        theDamageLabel.gameObject.SetActive(true);
        theDamageLabel.ApplyInfo("[FF0000]-" + HelperTools.TranslateDoubleToGString(inputDamage));
        StartCoroutine(DelayedHideDamageLabel());
    }

    public void Heal(double inputHealAmount)
    {
        recentHP += inputHealAmount;
        // Clamped at the maximum, so overhealing leaves the slider at 1, while the label still
        // shows the full heal amount.
        if (recentHP > maxHP) {
            recentHP = maxHP;
        }
        hpLabel.text = ((!BattleSimulationPanel.showHPLabel) ? string.Empty : (HelperTools.TranslateDoubleToGString(recentHP) + "/" + HelperTools.TranslateDoubleToGString(maxHP)));
        hpSlider.value = (float)(recentHP / maxHP);
        theDamageLabel.gameObject.SetActive(true);
        theDamageLabel.ApplyInfo("[00FF00]+" + HelperTools.TranslateDoubleToGString(inputHealAmount));
        StartCoroutine(DelayedHideDamageLabel());
    }

    private IEnumerator DelayedHideDamageLabel()
    {
        yield return new WaitForSeconds(1f);
        theDamageLabel.gameObject.SetActive(false);
    }

    public bool isAlive()
    {
        // Exact zero counts as dead.
        return recentHP > 0.0;
    }

    public void PlayCountScoreAnimation()
    {
        playerNameLabel.text = LSCManager.GetLS(LSInfo.玩家生存_3分);
    }
}
