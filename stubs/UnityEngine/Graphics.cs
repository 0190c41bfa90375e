// Stand-in for the Unity engine: Graphics. Blit copies the source's pixels (no shader runs).
namespace UnityEngine
{
	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
			Blit(source, dest, null);
		}

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			if (dest == null) return;
			Texture2D from = source as Texture2D;
			RenderTexture rt = source as RenderTexture;
			if (rt != null) from = rt.pixels;
			for (int y = 0; y < dest.height; y++)
			{
				for (int x = 0; x < dest.width; x++)
				{
					Color c = from == null || from.width == 0 ? Color.clear : from.GetPixel(x * from.width / dest.width, y * from.height / dest.height);
					dest.pixels.SetPixel(x, y, c);
				}
			}
		}
	}
}
