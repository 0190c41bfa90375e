using UnityEngine;

public abstract class VellaVexProp : MonoBehaviour {
    [HideInInspector]
    public VellaVexPropData data;


    /// <summary>
    /// A null entry means there is no data for this slot, so the widget is hidden instead of
    /// filled; a slot given data again is shown again.
    /// </summary>
    public void SetData(VellaVexPropData data) {
        this.data = data;
        if (data != null) {
            gameObject.SetActive(true);
            ApplyInfo(data); 
        }
        else {
            gameObject.SetActive(false);
        }
    }
    public abstract void ApplyInfo(VellaVexPropData data);
}
