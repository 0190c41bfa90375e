/*
 * Shows or hides its own GameObject as an alert mark; Show(int) also writes the given count into
 * alertNumLabel.
 */
using UnityEngine;

public class SingleAlertMark : MonoBehaviour
{

    public UILabel alertNumLabel;

    public void ApplyInfo(bool inputAvailability)
    {
        if (inputAvailability)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    public void Show()
    {
        this.gameObject.SetActive(true);
    }

    public void Show(int inputNum)
    {
        Show();
        alertNumLabel.text = inputNum.ToString();
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
}
