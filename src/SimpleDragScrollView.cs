/*
 * Forwards drag and press events to a UIScrollView, taking the nearest parent one at Start if none
 * is assigned; presses pass through only while the component is enabled and its object is active.
 */
using UnityEngine;

public class SimpleDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void Start()
    {
        if (scrollView == null) scrollView = transform.GetComponentInParent<UIScrollView>();
    }

    void OnDrag(Vector2 delta) { scrollView.Drag(); }
    void OnPress(bool pressed) { if (scrollView && this.enabled && NGUITools.GetActive(gameObject)) scrollView.Press(pressed); }
}
