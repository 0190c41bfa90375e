using UnityEngine;

public class LevelConfig : MonoBehaviour {
    /// <summary>
    /// Scene name and camera route for a level.
    /// </summary>
    public string sceneName;
    public CameraTrackRoute theCameraTrackRoute; //摄像机的路线
}
