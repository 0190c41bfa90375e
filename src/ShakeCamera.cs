using UnityEngine;

/// <summary>
/// Shakes the main camera for a while: each frame the camera stands off its rest position by up
/// to strength hundredths of a unit, less as the shake runs out, and is put back at the end.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
    private float duration;
    private float restTime;
    private float amplitude;
    private Vector3 restLocalPosition;

    /// <summary>
    /// Starts a shake on the main camera; a shake already running is replaced, from the same rest
    /// position.
    /// </summary>
    public static void AttachShakeCamera(float inputDuration, int strength)
    {
        Camera mainCamera = Camera.main;
        if (mainCamera == null || inputDuration <= 0)
        {
            return;
        }
        ShakeCamera shake = mainCamera.gameObject.GetComponent<ShakeCamera>();
        if (shake == null)
        {
            shake = mainCamera.gameObject.AddComponent<ShakeCamera>();
            shake.restLocalPosition = mainCamera.transform.localPosition;
        }
        else if (shake.restTime <= 0)
        {
            shake.restLocalPosition = mainCamera.transform.localPosition;
        }
        shake.duration = inputDuration;
        shake.restTime = inputDuration;
        shake.amplitude = strength / 100f;
    }

    void Update()
    {
        if (restTime <= 0)
        {
            return;
        }
        restTime -= Time.deltaTime;
        if (restTime <= 0)
        {
            transform.localPosition = restLocalPosition;
            return;
        }
        float currentAmplitude = amplitude * restTime / duration;
        transform.localPosition = restLocalPosition + new Vector3(Random.Range(-currentAmplitude, currentAmplitude), Random.Range(-currentAmplitude, currentAmplitude), 0f);
    }
}
