using UnityEngine;

/// <summary>
/// Effect copy that flies from one follower to another in the arena replay and removes itself
/// when it arrives.
/// </summary>
public class ArenaPanelFlyingObject : MonoBehaviour
{
    Vector3 startPositionCache;
    Vector3 endPositionCache;
    float durationCache;
    float timer;
    bool isFlying;

    public void Init(Vector3 startPosition, Vector3 endPosition, float duration)
    {
        startPositionCache = startPosition;
        endPositionCache = endPosition;
        durationCache = duration;
        timer = 0f;
        transform.localPosition = startPosition;
        isFlying = true;
    }

    void Update()
    {
        if (!isFlying)
        {
            return;
        }
        timer += Time.deltaTime;
        // A duration of zero or less lands at once.
        float t = durationCache > 0f ? Mathf.Clamp01(timer / durationCache) : 1f;
        transform.localPosition = Vector3.Lerp(startPositionCache, endPositionCache, t);
        if (t >= 1f)
        {
            isFlying = false;
            Destroy(gameObject);
        }
    }
}
