// Stand-in for the Unity engine: Time, advanced by Engine.RunFrame.
namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;

		public static float time { get; private set; }

		public static float deltaTime { get; private set; }

		public static float unscaledTime { get; private set; }

		public static float unscaledDeltaTime { get; private set; }

		public static float realtimeSinceStartup { get; private set; }


		public static float fixedDeltaTime { get; set; } = 0.02f;

		public static int frameCount { get; private set; }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value < 0f ? 0f : value; }
		}

		internal static void Advance(float dt)
		{
			if (dt < 0f) dt = 0f;
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			// realtimeSinceStartup counts the frame time given to Advance rather than the wall
			// clock that Unity uses.
			realtimeSinceStartup += dt;
			deltaTime = dt * scale;
			time += deltaTime;
			frameCount++;
		}

		internal static void Reset()
		{
			scale = 1f;
			time = 0f;
			deltaTime = 0f;
			unscaledTime = 0f;
			unscaledDeltaTime = 0f;
			realtimeSinceStartup = 0f;
			frameCount = 0;
		}
	}
}
