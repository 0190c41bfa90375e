// Stand-in for the Unity engine: AudioClip and AudioSource (settings held; nothing sounds).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		// Nothing sounds, so a clip ends as it starts.
		public bool isPlaying { get { return false; } }

		public AudioClip lastPlayed { get; private set; }

		public void Play() { lastPlayed = clip; }

		public void Play(ulong delay) { lastPlayed = clip; }

		public void Stop() { }
	}
}
