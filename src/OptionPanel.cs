/*
 * Drives the settings panel. The music and sound-effect buttons toggle their volume on GameMain
 * between 0 and 1, save it to PlayerPrefs, apply it, and then redraw the mute markers. Other
 * buttons log out and return to the start scene, or go back to the previous UI state.
 */
using UnityEngine;

/// <summary>
/// “设定面板”上的各种控件的具体行为都放在这里
/// </summary>
public class OptionPanel : MonoBehaviour {

    public GameObject musicBtnMuteGO;
    public GameObject SEBtnMuteGO;

    /// <summary>
    /// 刷新设定面板
    /// </summary>
    public void ApplyInfo()
    {
        // A marker is active only for a volume of exactly 0. Any nonzero value, including a
        // fraction such as 0.5, shows as unmuted.
        musicBtnMuteGO.SetActive(GameMain.instance.MusicVolume == 0);
        SEBtnMuteGO.SetActive(GameMain.instance.SEVolume == 0);
    }


    /// <summary>
    /// 音乐按钮被点击时调用的函数
    /// </summary>
    public void OnMusicBtnClicked()
    {
        // Any nonzero volume, even a partial one like 0.3, toggles to 0, and 0 toggles to full
        // volume 1. A partial level is therefore never restored.
        if (GameMain.instance.MusicVolume == 0)
        {
            GameMain.instance.MusicVolume = 1f;
        }
        else
        {
            GameMain.instance.MusicVolume = 0f;
        }
        // The value is saved before ApplyMusicVolume and the marker refresh.
        PlayerPrefs.SetFloat("MusicVolume", GameMain.instance.MusicVolume);
        GameMain.instance.ApplyMusicVolume();

        ApplyInfo();
    }


    /// <summary>
    /// 音效按钮被点击时调用的函数
    /// </summary>
    public void OnSEBtnClicked()
    {
        if (GameMain.instance.SEVolume == 0)
        {
            GameMain.instance.SEVolume = 1;
        }
        else
        {
            GameMain.instance.SEVolume = 0;
        }
        // The sound-effect volume is saved under the key Sound, while music uses the key
        // MusicVolume.
        PlayerPrefs.SetFloat("Sound", GameMain.instance.SEVolume);
        GameMain.instance.ApplySEVolume();

        ApplyInfo();
    }


    /// <summary>
    /// 返回起始界面的按钮调用的函数
    /// </summary>
    public void OnBackToTitleBtnClicked()
    {
        // The logout event is raised before the scene change.
        GameMain.instance.CX_LogoutEvent();

        GameMain.instance.BackToStartScene();
    }

    /// <summary>
    /// 返回按钮点击函数调用
    /// </summary>
    public void OnReturnBtnClicked()
    {
        UIMain.Instance.ReturnToLastUIState();
    }
}
