using UnityEngine;

public class LevelConfigForBoss : MonoBehaviour {
    public string sceneName;
    public CameraTrackNode theCameraTrackNode; //摄像机的位置
}
