using UnityEngine;

/// <summary>
/// UIPanel剪裁　用于随分辨率变化的UI
/// </summary>
public class GResolutionUIPanelClipping : MonoBehaviour 
{



    /// <summary>
    /// 顶部无效装饰区域高度
    /// </summary>
    public int extraUseLessDecorationHeightAbove = 0;

    /// <summary>
    /// 底部无效装饰区域高度
    /// </summary>
    public int extraUseLessDecorationHeightBelow = 0;

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="GResolutionUIPanelClipping"/> anchor to bottom.
    /// </summary>
    /// <value><c>true</c> if anchor to bottom; otherwise, <c>false</c>.</value>
    public bool anchorToBottom = false;

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="GResolutionUIPanelClipping"/> anchor to top.
    /// </summary>
    /// <value><c>true</c> if anchor to top; otherwise, <c>false</c>.</value>
    public bool anchorToTop = false;

    private UIRoot mRoot;


    void Awake()
    {
        UICamera.onScreenResize += ScreenSizeChanged;
    }

    void Start() 
    {
		mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
    }

    /// <summary>
    /// With activeHeight 1136 and no decoration, the height is 1136 - 164 - 150 = 822. The clip
    /// centre sits at -411, so the region hangs down from the panel origin. When anchored to the
    /// bottom, y becomes 150 + 822 + the decoration below.
    /// </summary>
    void ScreenSizeChanged()
    {
        Debug.LogError("mRoot.activeHeight = " + mRoot.activeHeight.ToString());
        int clippingAreaHeight = mRoot.activeHeight - extraUseLessDecorationHeightAbove - extraUseLessDecorationHeightBelow
            - GResolutionManager.UIMainTopPartHeight - GResolutionManager.UIMainBottomPartHeight;
        Debug.LogError("clippingAreaHeight = " + clippingAreaHeight.ToString());
        UIPanel panel = GetComponent<UIPanel>();
        Vector4 cp = panel.baseClipRegion;
        panel.baseClipRegion = new Vector4(cp.x, -clippingAreaHeight / 2f, cp.z, clippingAreaHeight);
        if(anchorToBottom)
        {
            transform.localPosition = new Vector3(0f, (float)(GResolutionManager.UIMainBottomPartHeight + clippingAreaHeight + extraUseLessDecorationHeightBelow), 0f);
        }
    }
}
