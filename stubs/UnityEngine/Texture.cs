// Stands in for the engine's textures (Texture, Texture2D, RenderTexture, Cubemap, Sprite): plain. They
// keep their size and the bytes they are given; nothing is drawn or read from the screen.
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		byte[] encoded = new byte[0];

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToJPG() { return EncodeToJPG(75); }
		/// <summary>
		/// Gives a copy of the bytes last loaded and ignores quality; Unity encodes the texture's
		/// pixels.
		/// </summary>
		public byte[] EncodeToJPG(int quality) { return (byte[])encoded.Clone(); }

		/// <summary>
		/// Leaves the width and height as they are; Unity resizes the texture to the image.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			encoded = data == null ? new byte[0] : (byte[])data.Clone();
			return encoded.Length > 0;
		}
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		public static RenderTexture active { get; set; }
	}

	public sealed class Cubemap : Texture
	{
	}

	public struct RenderBuffer
	{
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot };
		}
	}

	public enum TextureFormat
	{
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public enum RenderTextureFormat
	{
		ARGB32 = 0,
		Depth = 1,
		ARGBHalf = 2
	}

	public enum NPOTSupport
	{
		None = 0,
		Restricted = 1,
		Full = 2
	}
}
