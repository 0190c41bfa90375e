using UnityEngine;

/// <summary>
/// A card bag in the shop that turns over: the front shows the bag, the back its draw buttons. A
/// click turns it.
/// </summary>
public class FrontAndBackChange : MonoBehaviour
{
    public GameObject frontRoot;
    public GameObject backRoot;

    bool showingBack;

    /// <summary>
    /// Back to the front face.
    /// </summary>
    public void Init()
    {
        showingBack = false;
        ApplyFace();
    }

    public void OnClick()
    {
        showingBack = !showingBack;
        ApplyFace();
    }

    void ApplyFace()
    {
        frontRoot.SetActive(!showingBack);
        backRoot.SetActive(showingBack);
    }
}
