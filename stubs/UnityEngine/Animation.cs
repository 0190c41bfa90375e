// Stand-in for the Unity engine: legacy Animation (clips and the last played recorded; nothing moves,
// a play ends at once and runs its clip's events).
// On a blank placeholder object it answers for any clip asked for, as its prefab would have had it.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationClip clip { get; set; }

		// Plays finish at once: nothing animates.
		public bool isPlaying { get { return false; } }

		public string lastPlayed { get; private set; }

		public AnimationState this[string name] { get { return State(name); } }

		AnimationState State(string name)
		{
			foreach (AnimationState s in states)
			{
				if (s.name == name) return s;
			}
			if (go != null && go.placeholder && name != null)
			{
				AnimationClip blank = new AnimationClip();
				blank.name = name;
				AddClip(blank, name);
				return states[states.Count - 1];
			}
			return null;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			AnimationState s = new AnimationState();
			s.name = newName;
			s.clip = clip;
			states.Add(s);
		}

		public void RemoveClip(string clipName)
		{
			states.RemoveAll(s => s.name == clipName);
		}

		public AnimationClip GetClip(string name)
		{
			AnimationState s = State(name);
			return s == null ? null : s.clip;
		}

		public bool Play()
		{
			if (clip == null) return false;
			lastPlayed = clip.name;
			RunEvents(clip);
			return true;
		}

		public bool Play(PlayMode mode) { return Play(); }

		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState s = State(animation);
			if (s == null) return false;
			lastPlayed = animation;
			RunEvents(s.clip);
			return true;
		}

		// A play finishes at once, so the clip's events call their methods on the object's scripts
		// at the next Invoke pass of the frame loop.
		void RunEvents(AnimationClip played)
		{
			if (played == null) return;
			foreach (AnimationEvent e in played.events)
			{
				foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
				{
					if (Messages.FindMethod(b.GetType(), e.functionName, 0) != null) Engine.AddInvoke(b, e.functionName, 0f, -1f);
				}
			}
		}

		public AnimationState PlayQueued(string animation)
		{
			AnimationState s = State(animation);
			if (s != null) lastPlayed = animation;
			return s;
		}

		public void Stop() { }

		public void Stop(string name) { }

		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
	}

	[System.Serializable]
	public class AnimationState
	{
		public string name { get; set; }

		public AnimationClip clip { get; internal set; }

		public float length { get { return clip == null ? 0f : clip.length; } }
	}

	public enum PlayMode
	{
		StopSameLayer = 0,
		StopAll = 4
	}
}
