/*
 * Turns horizontal drag distance into a model rotation, sending it to the imperius model or the
 * regular model depending on rotateImpruis.
 */
using UnityEngine;

public class RotateModelPrefab : MonoBehaviour
{
    public bool rotateImpruis;

    public void OnDrag(Vector2 delta)
    {
        if (this.rotateImpruis)
        {
            LoadingManager.Instance.RotateImperiusModel(delta.x);
        }
        else
        {
            LoadingManager.Instance.RotateModel(delta.x);
        }
    }
}
