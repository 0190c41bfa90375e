using UnityEngine;

/// <summary>
/// One row of a UICustomPropRoot list; thePropRoot is the root that built it, so a row can report
/// clicks and animation ends back to its list.
/// </summary>
public class UICustomProp : MonoBehaviour
{
	public UICustomPropRoot thePropRoot;
}
