/*
 * Floating tooltip for one set godhood. ApplyInfo shows it, reparents it under the given slot and
 * places it relative to that slot from the slot's index in a four-by-four grid. It then lists the
 * godhood's name and positive stat bonuses. Because the hint moves under a slot,
 * RetinueDetailDeityPopUp takes it back under itself before re-rendering or closing.
 */
using UnityEngine;

public class RetinueDetailDeityPopUpDeityPropHint : MonoBehaviour {

    public UILabel godhoodNameLabel;
    public UILabel effectLabel;

    private RetinueDetailDeityPopUpDeityProp deityPropCache;

    public void ApplyInfo(RetinueDetailDeityPopUpDeityProp deityProp, C_GodHoodInfo inputGodHoodInfo)
    {
        gameObject.SetActive(true);
        transform.parent = deityProp.transform;
        deityPropCache = deityProp;

        float centerX = 0;
        float centerY = 0;
        // Rows 0–1 put the hint 160 below the slot and rows 2–3 put it 160 above. Columns 0 and 3
        // then override this with a side offset at the slot's own height. Slot 6 (row 1, column 2)
        // ends at (0, -160), and slot 8 (row 2, column 0) at (220, 0).
        if ((deityProp.IndexCache / 4) == 0)
        {
            centerY = -160;
        }
        else if ((deityProp.IndexCache / 4) == 1)
        {
            centerY = -160;
        }
        else if ((deityProp.IndexCache / 4) == 2)
        {
            centerY = 160;
        }
        else if ((deityProp.IndexCache / 4) == 3)
        {
            centerY = 160;
        }

        if ((deityProp.IndexCache % 4) == 0)
        {
            centerX = 220;
            centerY = 0;
        }
        else if ((deityProp.IndexCache % 4) == 1)
        {
            centerX = 0;
        }
        else if ((deityProp.IndexCache % 4) == 2)
        {
            centerX = 0;
        }
        else if ((deityProp.IndexCache % 4) == 3)
        {
            centerX = -220;
            centerY = 0;

        }

        transform.localPosition = new Vector3(centerX, centerY, 0);

        godhoodNameLabel.text = inputGodHoodInfo.GetFinalChineseName();

        // Only positive bonuses get a line. The HP and ATK lines end with a newline and the
        // recover line does not, so a godhood with no positive bonus leaves the label empty.
        string effectString = string.Empty;
        if (inputGodHoodInfo.HP > 0)
        {
            effectString += LSCManager.GetLS(LSInfo.生命) + "+" + inputGodHoodInfo.HP.ToString() + "\n";
        }

        if (inputGodHoodInfo.ATK > 0)
        {
            effectString += LSCManager.GetLS(LSInfo.攻击) + "+" + inputGodHoodInfo.ATK.ToString() + "\n";
        }

        if (inputGodHoodInfo.recover > 0)
        {
            effectString += LSCManager.GetLS(LSInfo.恢复) + "+" + inputGodHoodInfo.recover.ToString();
        }

        effectLabel.text = effectString;


    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
