using UnityEngine;

/// <summary>
/// placeholder being written by helper battle
/// </summary>
public class CameraTrackNode : MonoBehaviour
{
}
