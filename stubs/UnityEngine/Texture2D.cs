// Stand-in for the Unity engine: Texture2D (a pixel array; ReadPixels reads the blank screen).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			pixels = new Color[width * height];
		}

		internal Texture2D() : this(0, 0) { }

		public TextureFormat format { get; private set; }

		public Color GetPixel(int x, int y)
		{
			if (width == 0 || height == 0) return Color.clear;
			// Coordinates outside the texture are always clamped here, whereas Unity clamps or
			// repeats them depending on the texture's wrap mode.
			x = Mathf.Clamp(x, 0, width - 1);
			y = Mathf.Clamp(y, 0, height - 1);
			return pixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x < 0 || y < 0 || x >= width || y >= height) return;
			pixels[y * width + x] = color;
		}

		// Copies from the active render texture (blank: nothing is drawn).
		public void ReadPixels(Rect source, int destX, int destY)
		{
			ReadPixels(source, destX, destY, true);
		}

		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			RenderTexture from = RenderTexture.active;
			for (int y = 0; y < (int)source.height; y++)
			{
				for (int x = 0; x < (int)source.width; x++)
				{
					Color c = from == null ? Color.black : from.GetPixel((int)source.x + x, (int)source.y + y);
					SetPixel(destX + x, destY + y, c);
				}
			}
		}

		/// <summary>
		/// Apply does nothing here because the pixels live only in this array, whereas Unity
		/// uploads them to the GPU.
		/// </summary>
		public void Apply() { }

		public void Apply(bool updateMipmaps) { }

		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
	}
}
