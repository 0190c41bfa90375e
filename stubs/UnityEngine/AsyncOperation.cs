// Stand-in for the Unity engine: AsyncOperation (a scene load that completes on the next frame).
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; private set; }

		public float progress { get; private set; }

		public int priority { get; set; }

		// Held back at 0.9 progress until set again, as Unity does.
		public bool allowSceneActivation
		{
			get { return allow; }
			set
			{
				allow = value;
				if (!isDone) progress = value ? 0f : 0.9f;
			}
		}

		bool allow = true;

		internal void Finish()
		{
			progress = 1f;
			isDone = true;
		}
	}
}
