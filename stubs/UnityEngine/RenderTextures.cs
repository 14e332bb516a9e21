// Stand-in for UnityEngine (Unity's engine API): textures, render textures, sprites and Graphics.Blit; textures hold
// the pixels set on them (cameras draw none). Written from the callers.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Texture : Object
	{
		internal Color[] m_pixels = new Color[0];

		public virtual int width { get; set; }
		public virtual int height { get; set; }

		internal Color Sample(float u, float v)
		{
			if (width <= 0 || height <= 0 || m_pixels.Length < width * height) return Color.clear;
			int x = Math.Min(width - 1, Math.Max(0, (int)(u * width)));
			int y = Math.Min(height - 1, Math.Max(0, (int)(v * height)));
			return m_pixels[y * width + x];
		}
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			m_pixels = new Color[Math.Max(0, width) * Math.Max(0, height)];
		}

		public TextureFormat format { get; private set; }

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) m_pixels[y * width + x] = color;
		}

		/// <summary>
		/// Out-of-range coordinates give Color.clear in this stub, unlike Unity, which clamps or
		/// repeats them according to the texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y)
		{
			return x >= 0 && y >= 0 && x < width && y < height ? m_pixels[y * width + x] : Color.clear;
		}

		// pixels are kept in memory only: nothing to upload
		public void Apply() { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

		// copies from RenderTexture.active (the screen holds no pixels here)
		public void ReadPixels(Rect source, int destX, int destY)
		{
			RenderTexture rt = RenderTexture.active;
			if (rt == null) return;
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
				{
					int sx = (int)source.x + x, sy = (int)source.y + y;
					if (sx < 0 || sy < 0 || sx >= rt.width || sy >= rt.height || rt.m_pixels.Length == 0) continue;
					SetPixel(destX + x, destY + y, rt.m_pixels[sy * rt.width + sx]);
				}
		}

		// an RGBA PNG of the pixels, rows from the top as PNG stores them
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			for (int y = height - 1; y >= 0; y--)
			{
				raw.WriteByte(0);
				for (int x = 0; x < width; x++)
				{
					Color c = m_pixels[y * width + x];
					raw.WriteByte(Byte(c.r)); raw.WriteByte(Byte(c.g)); raw.WriteByte(Byte(c.b)); raw.WriteByte(Byte(c.a));
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			Put(ihdr, 0, (uint)width);
			Put(ihdr, 4, (uint)height);
			ihdr[8] = 8; ihdr[9] = 6;
			Chunk(png, "IHDR", ihdr);
			Chunk(png, "IDAT", z.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		public byte[] EncodeToJPG(int quality) { return JpegEncoder.Encode(m_pixels, width, height, quality); }

		internal static byte Byte(float v) { return (byte)Math.Round(Math.Min(1f, Math.Max(0f, v)) * 255f); }

		static void Put(byte[] b, int at, uint v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(MemoryStream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			Put(head, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < 8 + data.Length; i++)
			{
				crc ^= i < 8 ? head[i] : data[i - 8];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] c = new byte[4];
			Put(c, 0, ~crc);
			s.Write(c, 0, 4);
		}
	}

	public sealed class Cubemap : Texture { }

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
			this.format = format;
		}

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }

		/// <summary>
		/// Unity creates a render texture on first use, but here it holds no pixels until Create
		/// runs, so ReadPixels from it copies nothing before then.
		/// </summary>
		public bool Create()
		{
			if (m_pixels.Length != width * height) m_pixels = new Color[width * height];
			return true;
		}

		public bool IsCreated() { return m_pixels.Length == width * height && width * height > 0; }

		public void DiscardContents() { }
		public void DiscardContents(bool discardColor, bool discardDepth) { }
		public void MarkRestoreExpected() { }
	}

	public sealed class Sprite : Object
	{
		public Rect rect { get; private set; }

		/// <summary>
		/// Only rect is kept; texture and pivot are dropped, unlike Unity's Sprite, which keeps
		/// both.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite s = new Sprite();
			s.rect = rect;
			return s;
		}
	}

	public static class Graphics
	{
		// copies the source's pixels, stretched, into the render texture (no shader is run)
		public static void Blit(Texture source, RenderTexture dest)
		{
			// A null dest does nothing here, while Unity then draws to the screen;
			// RenderTexture.active is also left as it was, where Unity makes dest the active
			// target.
			if (dest == null || source == null) return;
			dest.Create();
			for (int y = 0; y < dest.height; y++)
				for (int x = 0; x < dest.width; x++)
					dest.m_pixels[y * dest.width + x] = source.Sample((x + 0.5f) / dest.width, (y + 0.5f) / dest.height);
		}

		// a pass through the material's shader, which this stand-in does not run: only the
		// destination is created, its pixels stay as they are
		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			if (dest == null) return;
			dest.Create();
		}
	}
}
