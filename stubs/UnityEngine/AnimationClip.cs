// Stand-in for the Unity engine: AnimationClip (a named length and its events; no curves).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		readonly List<AnimationEvent> eventList = new List<AnimationEvent>();

		public float length { get; set; }

		public AnimationEvent[] events { get { return eventList.ToArray(); } }

		public void AddEvent(AnimationEvent evt)
		{
			eventList.Add(evt);
		}
	}
}
