/*
 * Flies an object from a start point to a destination over a set duration, bending the path into
 * an arc and spinning and shrinking it on the way. Start sets up the flight, and Update moves it
 * each frame. When the time is up, Update runs the registered callback once and destroys the
 * object 0.3 seconds later, so the callback must be registered before the flight ends.
 */
using UnityEngine;

/// <summary>
/// 自更新2D效果器
/// </summary>
public class SelfUpdating2DEffect : MonoBehaviour
{
	private float duration;
	private Vector3 destination;
	private Vector3 StartPosition;

	#region curveAboutCache
	private Vector3 verticalV3;
	private float verticalMultiplier;
	#endregion


	private float accumulatedTime;

	private bool inAnimation = false;

	System.Action onFlyingFinishedActionCache;

	void Start()
	{
	}

	void Update()
	{
		if (inAnimation)
		{
			accumulatedTime += Time.deltaTime;

			float tempTime = accumulatedTime;

			if (tempTime > duration)
			{
				tempTime = duration;
			}

			// curveF is 1 at both ends and 0 at the midpoint, so 1 - curveF² gives an arc height
			// of 0 at the ends and 1 in the middle: a quarter of the way along, curveF is 0.5,
			// which gives 0.75.
			float curveF = Mathf.Abs(tempTime / duration - 0.5f) / 0.5f;

			Vector3 offsetV3 = verticalV3 * (1f - curveF * curveF) * verticalMultiplier;

			Vector3 destPosition = new Vector3(Mathf.Lerp(StartPosition.x, destination.x, tempTime / duration), Mathf.Lerp(StartPosition.y, destination.y, tempTime / duration), Mathf.Lerp(StartPosition.z, destination.z, tempTime / duration)) + offsetV3;

			transform.localPosition = destPosition;

			if (accumulatedTime > duration)
			{
				if (onFlyingFinishedActionCache != null)
				{
					onFlyingFinishedActionCache();
					onFlyingFinishedActionCache = null;
				}
			}

			if (accumulatedTime > duration + 0.3f)
			{
				Destroy(this.gameObject);
			}

			transform.localRotation = Quaternion.Euler(new Vector3(0, 0, tempTime * 800f));

			// Scale falls as 1 - t², where t is the elapsed fraction: halfway gives 0.75 and the
			// end gives 0.
			transform.localScale = new Vector3(1f - tempTime / duration * (tempTime / duration), 1f - tempTime / duration * (tempTime / duration), 1);
		}
	}

	/// <summary>
	/// 开始
	/// </summary>
	public void Start(Vector3 inputStartPosition, Vector3 inputDestination, float inputDuration)
	{
		inAnimation = true;
		transform.localPosition = inputStartPosition;
		StartPosition = inputStartPosition;
		destination = inputDestination;

		verticalV3 = destination - StartPosition;

		verticalV3 = new Vector3(verticalV3.x, -verticalV3.y, 0);

		verticalV3.Normalize();

		// The arc height is 100 to 180 units, bowing to a randomly chosen side.
		verticalMultiplier = UnityEngine.Random.Range(100f, 180f);

		int isPositiveOrFalse = UnityEngine.Random.Range(0, 2);

		if (isPositiveOrFalse == 0)
		{
			verticalMultiplier = -verticalMultiplier;
		}

		duration = inputDuration;
	}

	/// <summary>
	/// 注册飞行结束的行为
	/// </summary>
	public void RegisterOnFlyingFinishedAction(System.Action inputAction)
	{
		onFlyingFinishedActionCache = inputAction;
	}
}
