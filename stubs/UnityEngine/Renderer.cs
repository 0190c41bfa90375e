// Stand-in for the Unity engine: renderers (materials and settings held; nothing is drawn).
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material shared;
		Material instance;

		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return shared; }
			set
			{
				shared = value;
				instance = null;
			}
		}

		// Like Unity: the first read gives this renderer its own copy of the shared material.
		public Material material
		{
			get
			{
				if (instance == null && shared != null)
				{
					instance = new Material(shared);
					instance.name = shared.name + " (Instance)";
				}
				return instance ?? shared;
			}
			set
			{
				shared = value;
				instance = value;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Skybox : Behaviour
	{
		public Material material { get; set; }
	}
}
