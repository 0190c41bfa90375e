/*
 * Shows one attribute row with its name, old value, new value and difference; ApplyInfo also makes
 * the row visible, and Hide turns it off.
 */
using UnityEngine;

public class EntourageAttributeChangeProp : MonoBehaviour {

    public UILabel changingAttributeNameLabel;
    public UILabel beforeValueLabel;
    public UILabel afterValueLabel;
    public UILabel deltaValueLabel;

    public void ApplyInfo( string attributeName,float beforeValue,float afterValue)
    {
        gameObject.SetActive(true);
        changingAttributeNameLabel.text = attributeName;
        beforeValueLabel.text = HelperTools.TranslateFloatToGString(beforeValue);
        afterValueLabel.text = HelperTools.TranslateFloatToGString(afterValue);
        // The sign is a fixed "+", and the difference is formatted with the double helper, not the
        // float one.
        deltaValueLabel.text = "+"+HelperTools.TranslateDoubleToGString(afterValue - beforeValue);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

}
