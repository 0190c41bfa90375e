// Stand-in for the Unity engine: RenderTexture (pixels held; Graphics.Blit copies into it).
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		internal Texture2D pixels;

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
			pixels = new Texture2D(width, height);
		}

		public int depth { get; set; }

		public static RenderTexture active { get; set; }

		public bool Create() { return true; }

		public void Release() { }

		internal Color GetPixel(int x, int y) { return pixels.GetPixel(x, y); }
	}
}
