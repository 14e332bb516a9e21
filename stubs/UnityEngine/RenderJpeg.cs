// Stand-in for UnityEngine (Unity's engine API): Texture2D.EncodeToJPG, a baseline JPEG (JFIF) encoder of the
// texture's held pixels. Written from the callers.
using System;
using System.IO;

namespace UnityEngine
{
	static class JpegEncoder
	{
		static readonly byte[] s_zigzag = {
			0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5, 12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21, 28,
			35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51, 58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61, 54, 47, 55, 62, 63 };

		// the example tables of the JPEG standard (Annex K), natural order
		static readonly byte[] s_lumaQ = {
			16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55, 14, 13, 16, 24, 40, 57, 69, 56, 14, 17, 22, 29, 51, 87, 80, 62,
			18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92, 49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99 };
		static readonly byte[] s_chromaQ = {
			17, 18, 24, 47, 99, 99, 99, 99, 18, 21, 26, 66, 99, 99, 99, 99, 24, 26, 56, 99, 99, 99, 99, 99, 47, 66, 99, 99, 99, 99, 99, 99,
			99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99 };

		static readonly double[,] s_cos = MakeCos();

		static double[,] MakeCos()
		{
			double[,] c = new double[8, 8];
			for (int u = 0; u < 8; u++)
				for (int x = 0; x < 8; x++)
					c[u, x] = 0.5 * (u == 0 ? Math.Sqrt(0.5) : 1.0) * Math.Cos((2 * x + 1) * u * Math.PI / 16);
			return c;
		}

		// Huffman codes of fixed length: 4 bits for the 12 DC sizes, 8 bits for the 162 AC (run, size) symbols
		static int AcSymbolIndex(int run, int size) { return size == 0 ? (run == 0 ? 0 : 1) : 2 + run * 10 + size - 1; }

		/// <summary>
		/// The Huffman codes are all of fixed length, so the output bytes and sizes differ from
		/// what Unity's encoder writes for the same pixels and quality.
		/// </summary>
		internal static byte[] Encode(Color[] pixels, int width, int height, int quality)
		{
			quality = Math.Min(100, Math.Max(1, quality));
			int scale = quality < 50 ? 5000 / quality : 200 - quality * 2;
			byte[][] q = { Scale(s_lumaQ, scale), Scale(s_chromaQ, scale) };
			MemoryStream o = new MemoryStream();
			Marker(o, 0xD8, null);
			Marker(o, 0xE0, new byte[] { (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, 0, 0, 1, 0, 1, 0, 0 });
			byte[] dqt = new byte[130];
			for (int t = 0; t < 2; t++)
			{
				dqt[t * 65] = (byte)t;
				for (int i = 0; i < 64; i++) dqt[t * 65 + 1 + i] = q[t][s_zigzag[i]];
			}
			Marker(o, 0xDB, dqt);
			Marker(o, 0xC0, new byte[] { 8, (byte)(height >> 8), (byte)height, (byte)(width >> 8), (byte)width, 3, 1, 0x11, 0, 2, 0x11, 1, 3, 0x11, 1 });
			MemoryStream dht = new MemoryStream();
			dht.WriteByte(0x00);
			for (int l = 1; l <= 16; l++) dht.WriteByte((byte)(l == 4 ? 12 : 0));
			for (int s = 0; s < 12; s++) dht.WriteByte((byte)s);
			dht.WriteByte(0x10);
			for (int l = 1; l <= 16; l++) dht.WriteByte((byte)(l == 8 ? 162 : 0));
			dht.WriteByte(0x00);
			dht.WriteByte(0xF0);
			for (int run = 0; run < 16; run++)
				for (int size = 1; size <= 10; size++) dht.WriteByte((byte)(run << 4 | size));
			Marker(o, 0xC4, dht.ToArray());
			Marker(o, 0xDA, new byte[] { 3, 1, 0x00, 2, 0x00, 3, 0x00, 0, 63, 0 });

			Bits bits = new Bits(o);
			int[] dc = new int[3];
			double[,] block = new double[8, 8], rows = new double[8, 8];
			for (int by = 0; by < height; by += 8)
				for (int bx = 0; bx < width; bx += 8)
					for (int comp = 0; comp < 3; comp++)
					{
						for (int y = 0; y < 8; y++)
							for (int x = 0; x < 8; x++)
							{
								// JPEG rows go down from the top; the texture's row 0 is the bottom
								int px = Math.Min(width - 1, bx + x), py = height - 1 - Math.Min(height - 1, by + y);
								Color c = pixels[py * width + px];
								double r = Texture2D.Byte(c.r), g = Texture2D.Byte(c.g), b = Texture2D.Byte(c.b);
								double v = comp == 0 ? 0.299 * r + 0.587 * g + 0.114 * b
									: comp == 1 ? -0.168736 * r - 0.331264 * g + 0.5 * b + 128
									: 0.5 * r - 0.418688 * g - 0.081312 * b + 128;
								block[y, x] = v - 128;
							}
						// the 2-D DCT, rows then columns
						for (int y = 0; y < 8; y++)
							for (int u = 0; u < 8; u++)
							{
								double sum = 0;
								for (int x = 0; x < 8; x++) sum += s_cos[u, x] * block[y, x];
								rows[y, u] = sum;
							}
						int[] zz = new int[64];
						for (int i = 0; i < 64; i++)
						{
							int n = s_zigzag[i], v = n / 8, u = n % 8;
							double sum = 0;
							for (int y = 0; y < 8; y++) sum += s_cos[v, y] * rows[y, u];
							zz[i] = (int)Math.Round(sum / q[comp == 0 ? 0 : 1][n]);
						}
						int diff = zz[0] - dc[comp];
						dc[comp] = zz[0];
						int sz = Size(diff);
						bits.Put(sz, 4);
						bits.Put(Amplitude(diff, sz), sz);
						int zeros = 0;
						for (int i = 1; i < 64; i++)
						{
							if (zz[i] == 0) { zeros++; continue; }
							for (; zeros > 15; zeros -= 16) bits.Put(AcSymbolIndex(15, 0), 8);
							int s = Size(zz[i]);
							bits.Put(AcSymbolIndex(zeros, s), 8);
							bits.Put(Amplitude(zz[i], s), s);
							zeros = 0;
						}
						if (zeros > 0) bits.Put(AcSymbolIndex(0, 0), 8);
					}
			bits.Flush();
			Marker(o, 0xD9, null);
			return o.ToArray();
		}

		static byte[] Scale(byte[] table, int scale)
		{
			byte[] r = new byte[64];
			for (int i = 0; i < 64; i++) r[i] = (byte)Math.Min(255, Math.Max(1, (table[i] * scale + 50) / 100));
			return r;
		}

		static int Size(int v)
		{
			int a = Math.Abs(v), s = 0;
			while (a > 0) { s++; a >>= 1; }
			return s;
		}

		static int Amplitude(int v, int size) { return v >= 0 ? v : v + (1 << size) - 1; }

		static void Marker(Stream o, int marker, byte[] data)
		{
			o.WriteByte(0xFF);
			o.WriteByte((byte)marker);
			if (data == null) return;
			o.WriteByte((byte)((data.Length + 2) >> 8));
			o.WriteByte((byte)(data.Length + 2));
			o.Write(data, 0, data.Length);
		}

		sealed class Bits
		{
			readonly Stream m_out;
			int m_acc, m_count;

			internal Bits(Stream o) { m_out = o; }

			internal void Put(int value, int count)
			{
				for (int i = count - 1; i >= 0; i--)
				{
					m_acc = m_acc << 1 | (value >> i & 1);
					if (++m_count == 8) Emit();
				}
			}

			void Emit()
			{
				m_out.WriteByte((byte)m_acc);
				if (m_acc == 0xFF) m_out.WriteByte(0);
				m_acc = 0;
				m_count = 0;
			}

			// the last byte is filled up with 1 bits
			internal void Flush()
			{
				while (m_count != 0) Put(1, 1);
			}
		}
	}
}
