// Stand-in for the Unity engine: AnimationEvent (a clip's call of a script method by name).
namespace UnityEngine
{
	public class AnimationEvent
	{
		public string functionName { get; set; }

		public float time { get; set; }
	}
}
