using UnityEngine;

/// <summary>
/// One spot of a camera route: where the camera stands (this transform's local position and
/// rotation), where the enemy appears, and how long the camera takes to the next spot.
/// </summary>
public class CameraTrackNode : MonoBehaviour
{
    public CameraTrackNode nextCameraTrackNode;
    public Transform enemySpawnPoint;
    public float timeTackToNextNode = 1f;
    public bool stopWhenTweenToHere = true;
    public bool isBossPoint;

    /// <summary>
    /// Puts the main camera on this spot.
    /// </summary>
    public void SetToCamera()
    {
        Camera.main.transform.localPosition = transform.localPosition;
        Camera.main.transform.localRotation = transform.localRotation;
    }

    /// <summary>
    /// The spawn point, or the node itself without one.
    /// </summary>
    public Transform GetEnemySpawnPoint()
    {
        if (enemySpawnPoint != null)
        {
            return enemySpawnPoint;
        }
        return transform;
    }
}
