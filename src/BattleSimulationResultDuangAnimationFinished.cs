/*
 * Passes this object's animation-finished event on to the result panel's handler.
 */
using UnityEngine;

public class BattleSimulationResultDuangAnimationFinished : MonoBehaviour
{
    public BattleSimulationResultPanel theBattleResultPanel;

    public void OnAnimationFinished()
    {
        theBattleResultPanel.OnDuangDuangDuangDuangAnimationFinished();
    }
}
