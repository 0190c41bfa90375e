// Stand-in for the NGUI interface kit: UIRoot, the top of the interface, which scales it to a fixed
// height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	// The interface's height in its own units, whatever the screen's pixel height.
	public int manualHeight = 1136;

	public int activeHeight { get { return manualHeight; } }
}
