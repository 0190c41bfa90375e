// Stand-in for the Unity engine: Animator (parameters and the last state played recorded; nothing moves).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public float speed { get; set; } = 1f;

		public string lastPlayed { get; private set; }

		/// <summary>
		/// Play only records the state name and every overload ignores layer and normalizedTime, so
		/// no state ever runs, unlike Unity's Animator, which plays it.
		/// </summary>
		public void Play(string stateName) { lastPlayed = stateName; }

		public void Play(string stateName, int layer) { lastPlayed = stateName; }

		public void Play(string stateName, int layer, float normalizedTime) { lastPlayed = stateName; }

		public void SetTrigger(string name) { parameters[name] = true; }

		public void ResetTrigger(string name) { parameters.Remove(name); }

		public void SetBool(string name, bool value) { parameters[name] = value; }

		public bool GetBool(string name)
		{
			object v;
			return parameters.TryGetValue(name, out v) && v is bool && (bool)v;
		}

		public void SetInteger(string name, int value) { parameters[name] = value; }

		public int GetInteger(string name)
		{
			object v;
			return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0;
		}

		public void SetFloat(string name, float value) { parameters[name] = value; }

		public float GetFloat(string name)
		{
			object v;
			return parameters.TryGetValue(name, out v) && v is float ? (float)v : 0f;
		}
	}
}
