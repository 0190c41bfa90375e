using UnityEngine;

/// <summary>
/// An announcement among the activities: a title and its text.
/// </summary>
public class ActivityAnnouncePanel : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel contentLabel;
    public UIScrollView theScrollView;

    public void ApplyInfo(C_ActivityAnnounceInfo inputInfo, string inputTitle)
    {
        titleLabel.text = inputTitle;
        contentLabel.text = inputInfo.content;
        theScrollView.ResetPosition();
    }
}
