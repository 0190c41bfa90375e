using UnityEngine;

/// <summary>
/// The wrapper of a panel prefab that UIMain loads when a screen is first opened (UIMain.GetHelp):
/// targetPanel is the screen itself and topBottomAnchorRoot the part anchored to the screen's top
/// and bottom; UIMain moves both into its own tree and destroys the wrapper.
/// </summary>
public class UIMainLoadedPanel : MonoBehaviour
{
	public GameObject targetPanel;
	public GameObject topBottomAnchorRoot;
}
