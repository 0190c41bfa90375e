// Stand-in for the NGUI interface kit: UIDrawCall, the draw batches made for panels.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	// Frees the batches kept for inactive panels; nothing is drawn here, so none are kept.
	public static void ReleaseInactive() { }
}
