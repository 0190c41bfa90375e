using UnityEngine;

/// <summary>
/// Screen for redeeming a gift code, opened from the options. The code entry is the activity
/// screen's coupon page.
/// </summary>
public class CouponPanel : MonoBehaviour
{
    public CouponActivity theCouponActivity;

    public void ApplyInfo()
    {
        theCouponActivity.ApplyInfo();
    }
}
