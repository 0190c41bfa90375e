using System.Collections;
using UnityEngine;

/// <summary>
/// The preaching board: its tiles and the player's marker. A move walks the marker tile by tile
/// around the loop, then hands the move result back to the panel.
/// </summary>
public class PreachingAreaRoot : MonoBehaviour
{
    public PreachingSingleArea[] singlePreachingAreas = new PreachingSingleArea[0];
    public Transform playerMarker;

    /// <summary>
    /// Seconds the marker spends on each tile while walking.
    /// </summary>
    public float secondsPerStep = 0.3f;

    /// <summary>
    /// Fills the tiles from the stored board and puts the marker on the current tile.
    /// </summary>
    public void ApplyInfo()
    {
        C_BeliefInfo beliefInfo = GameData.Instance.playerInfo.beliefInfo;
        for (int i = 0; i < singlePreachingAreas.Length; i++)
        {
            if (i < beliefInfo.blockList.Count)
            {
                singlePreachingAreas[i].ApplyInfo(beliefInfo.blockList[i]);
            }
            else
            {
                singlePreachingAreas[i].ApplyInfo(null);
            }
        }
        PlaceMarker(beliefInfo.currentBlockIndex);
    }

    /// <summary>
    /// The stored current index already holds the landing tile, so the walk starts step tiles
    /// before it.
    /// </summary>
    public void StepForward(int step, C_BeliefGoResult response)
    {
        StartCoroutine(StepForwardImpl(step, response));
    }

    IEnumerator StepForwardImpl(int step, C_BeliefGoResult response)
    {
        UIMain.Instance.ShowBafflePlate();
        int tileCount = GameData.Instance.playerInfo.beliefInfo.blockList.Count;
        int landingIndex = response.currentIndex;
        if (tileCount > 0)
        {
            int index = ((landingIndex - step) % tileCount + tileCount) % tileCount;
            for (int i = 0; i < step; i++)
            {
                index = (index + 1) % tileCount;
                PlaceMarker(index);
                yield return new WaitForSeconds(secondsPerStep);
            }
        }
        PlaceMarker(landingIndex);
        UIMain.Instance.HideBafflePlate();
        UIMain.Instance.thePreachingPanel.PopUpBeliefPtGet();
        UIMain.Instance.thePreachingPanel.SolveBeliefGoResponse(response);
    }

    void PlaceMarker(int index)
    {
        if (index >= 0 && index < singlePreachingAreas.Length)
        {
            playerMarker.position = singlePreachingAreas[index].transform.position;
        }
    }
}
