// Stand-in for the Unity engine: AnimationClip (a named length; no curves).
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
	}
}
