using UnityEngine;

/// <summary>
/// 分辨率管理器　
/// </summary>
public class GResolutionManager : MonoBehaviour
{

    /// <summary>
    /// 上面UI的高度
    /// </summary>
    public const int UIMainTopPartHeight = 164;

    /// <summary>
    /// 下面UI的高度
    /// </summary>
    public const int UIMainBottomPartHeight = 150;
    // Use this for initialization
    void Start()
    {
        
    }
}
