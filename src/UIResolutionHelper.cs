using UnityEngine;

/// <summary>
/// Fits a loaded panel's widget to the screen: once UIMain has given it the UI root, the widget on
/// this object takes the root's height, so a panel made for one screen size fills another.
/// </summary>
public class UIResolutionHelper : MonoBehaviour
{
	public UIRoot theUIRoot;

	void Start()
	{
		if (theUIRoot == null)
		{
			return;
		}
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
		{
			widget.height = theUIRoot.activeHeight;
		}
	}
}
