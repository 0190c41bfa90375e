// Stand-in for the Unity engine: ParticleSystem (play state held; no particles).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		bool playing;

		public bool isPlaying { get { return playing; } }

		public bool loop { get; set; }

		// Nothing is emitted: a system that doesn't loop is over as soon as it starts.
		public void Play() { Play(true); }

		public void Play(bool withChildren)
		{
			playing = loop;
			if (withChildren)
			{
				foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
				{
					if (child != this) child.Play(false);
				}
			}
		}

		public void Stop() { Stop(true); }

		public void Stop(bool withChildren)
		{
			playing = false;
			if (withChildren)
			{
				foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>(true))
				{
					if (child != this) child.Stop(false);
				}
			}
		}
	}
}
