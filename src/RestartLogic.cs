/*
 * Destroys the battle, game main, UI main and loading manager singletons plus the loading black
 * screen, resets game data, then reloads the start scene. DestroyImmediate removes them before the
 * load call in the same Start.
 */
using UnityEngine;
/// <summary>
/// 重启时会有一段黑屏（卡
/// 为防止这种体验上的不佳　虽然通过改manifest资源的引用规避问题是治本之策但那些文件好大）
/// 在builds准备好之后启用此脚本　使其从头开始就已经在主场景ＵＩ上方
/// 之后(由于持久化单例、清除数据方法不够完全)再次加载场景
/// </summary>
public class RestartLogic : MonoBehaviour
{

    void Start()
    {
        if (BattleManager.Instance != null)
        {
            DestroyImmediate(BattleManager.Instance.gameObject);
        }
        if (GameMain.instance != null)
        {
            DestroyImmediate(GameMain.instance.gameObject);
        }

        if (UIMain.Instance != null)
        {
            DestroyImmediate(UIMain.Instance.gameObject);
        }

        if(LoadingManager.Instance != null)
        {
            if(LoadingManager.Instance.loadingBlackScreen != null)
            {
                DestroyImmediate(LoadingManager.Instance.loadingBlackScreen);
            }
            if (LoadingManager.Instance.gameObject != null)
            {
                DestroyImmediate(LoadingManager.Instance.gameObject);
            }
        }


        
        // Data is reset after the objects are gone and before the scene load begins.
        GameData.Instance.ResetGameData();
        Application.LoadLevel(GameDefine.START_SCENE);
    }

    void Update()
    {
    }
}
