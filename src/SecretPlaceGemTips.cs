/*
 * Tip popup that opens with the base pop-up animation and deactivates itself once the close
 * animation ends.
 */
using UnityEngine;

public class SecretPlaceGemTips : UIBasePopUpPanel {
    public void Show() {
        gameObject.SetActive(true);
        PlayPopUpAnimation();
    }

    public void Close() {
        PlayCloseAnimation();
    }

    public override void OnCloseAnimationFinished() {
        base.OnCloseAnimationFinished();
        gameObject.SetActive(false);
    }
}
