/*
 * Marks the sibling UISprite as changed every frame, finding it once, so it is redrawn each frame.
 */
using UnityEngine;

/// <summary>
/// 刷新Sprit的贴图　用于爆炸动画
/// </summary>
public class RefreshSprite : MonoBehaviour
{
   

    UISprite targetSprite;



    void Update()
    {
        if (targetSprite == null)
        {
            targetSprite = GetComponent<UISprite>();
        }

        if (targetSprite != null)
        {
            targetSprite.MarkAsChanged();
        }
    }
}
