/*
 * A singleton that adds up real elapsed seconds in progressTime, unaffected by Time.timeScale, for
 * as long as Update is called each frame.
 */
using UnityEngine;

public class EscapeTimeScaleAnimationManager {

	public bool escapeTimeScale = false;

	private float curTime;
	private float lastFrameTime;
	public float progressTime;


	private static EscapeTimeScaleAnimationManager instance = new EscapeTimeScaleAnimationManager();
	public static EscapeTimeScaleAnimationManager Instance
	{
		get
		{
			return instance;
		}
	}


	public void Update () {
		curTime = Time.realtimeSinceStartup;
		// lastFrameTime starts at 0, so the first call adds all the real time since startup.
		float delta = curTime - lastFrameTime;
		lastFrameTime = curTime;

		progressTime += delta;
	}
}
