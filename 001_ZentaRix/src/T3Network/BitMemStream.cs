using System;
using System.IO;
using System.Text;

namespace T3Network
{
	/// <summary>
	/// Bit stream of the network messages. Every value takes exactly its bits, filled from the most
	/// significant bit of each byte: a bool is 1 bit, Serial(ref v, nbits) nbits, an int 32 bits in
	/// network (big-endian) order. Strings and arrays keep MemStream's layout (UInt32 count, then
	/// the bytes); SerialUnicodeString is a UInt32 count of 16-bit code units; a protobuf body is a
	/// UInt32 byte count and the protobuf-net bytes (GameplayMessage writes it, ReadPB reads it).
	/// </summary>
	public class BitMemStream : MemStream
	{
		private int _BitPos;

		public BitMemStream(bool inputStream = false) : base(inputStream)
		{
		}

		public override void SetData(byte[] data)
		{
			base.SetData(data);
			_BitPos = 0;
		}

		/// <summary>
		/// Bytes of data; a started byte counts when writing.
		/// </summary>
		public override int Length()
		{
			return _Length;
		}

		public override int GetPos()
		{
			return _BitPos >> 3;
		}

		public int GetPosInBit()
		{
			return _BitPos;
		}

		public override void SetPos(int pos)
		{
			if (pos < 0 || pos > _Length)
				throw new EndOfStreamException("BitMemStream position " + pos + " outside 0.." + _Length);
			_BitPos = pos << 3;
		}

		public override void Reset()
		{
			base.Reset();
			_BitPos = 0;
		}

		/// <summary>
		/// The low nbits of value (1..64), highest first. Reading with resetValue false ORs the bits
		/// into value instead of replacing it.
		/// </summary>
		private void SerialBits(ref ulong value, int nbits, bool resetValue = true)
		{
			if (nbits <= 0 || nbits > 64)
				throw new ArgumentOutOfRangeException("nbits", nbits, "BitMemStream serials 1 to 64 bits");
			if (_InputStream)
			{
				if (_BitPos + nbits > _Length * 8)
					throw new EndOfStreamException("BitMemStream: " + nbits + " bits wanted at bit " + _BitPos + ", length " + _Length + " bytes");
				ulong v = 0;
				for (int i = 0; i < nbits; i++, _BitPos++)
					v = (v << 1) | (uint)((_Buffer[_BitPos >> 3] >> (7 - (_BitPos & 7))) & 1);
				value = resetValue ? v : value | v;
			}
			else
			{
				Grow((_BitPos + nbits + 7) >> 3);
				for (int i = nbits - 1; i >= 0; i--, _BitPos++)
				{
					int mask = 1 << (7 - (_BitPos & 7));
					if (((value >> i) & 1) != 0)
						_Buffer[_BitPos >> 3] |= (byte)mask;
					else
						_Buffer[_BitPos >> 3] &= (byte)~mask;
				}
				_Length = Math.Max(_Length, (_BitPos + 7) >> 3);
			}
		}

		protected override void SerialValue(ref ulong value, int nbytes)
		{
			SerialBits(ref value, nbytes * 8);
		}

		protected override void SerialBuffer(byte[] buf, int offset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				ulong v = buf[offset + i];
				SerialBits(ref v, 8);
				buf[offset + i] = (byte)v;
			}
		}

		public override void Serial(ref bool b)
		{
			ulong v = b ? 1UL : 0UL;
			SerialBits(ref v, 1);
			b = v != 0;
		}

		public void Serial(ref uint value, int nbits, bool resetValue = true)
		{
			ulong v = value;
			SerialBits(ref v, nbits, resetValue);
			value = (uint)v;
		}

		public void SerialAndLog(ref uint value, int nbits)
		{
			Serial(ref value, nbits);
		}

		public void SerialUInt64(ref ulong value)
		{
			SerialBits(ref value, 64);
		}

		public void SerialUnicodeString(ref string s)
		{
			uint count = _InputStream ? 0 : (uint)(s == null ? 0 : s.Length);
			Serial(ref count);
			if (_InputStream)
			{
				if (count > (uint)(_Length * 8 - _BitPos) / 16)
					throw new EndOfStreamException("BitMemStream: string of " + count + " chars overruns the stream");
				StringBuilder sb = new StringBuilder((int)count);
				for (uint i = 0; i < count; i++)
				{
					ushort c = 0;
					Serial(ref c);
					sb.Append((char)c);
				}
				s = sb.ToString();
			}
			else
			{
				for (int i = 0; i < count; i++)
				{
					ushort c = s[i];
					Serial(ref c);
				}
			}
		}

		/// <summary>
		/// A protobuf body: written as its length and bytes, read back into data from its start.
		/// </summary>
		public void Serial(ref MemoryStream data)
		{
			byte[] bytes = null;
			if (!_InputStream)
				bytes = data == null ? new byte[0] : data.ToArray();
			SerialArray(ref bytes);
			if (_InputStream)
			{
				if (data == null)
					data = new MemoryStream();
				data.SetLength(0);
				data.Write(bytes, 0, bytes.Length);
				data.Position = 0;
			}
		}

		/// <summary>
		/// Reads the next protobuf body as a T; null when the body is missing or does not decode.
		/// </summary>
		public T ReadPB<T>() where T : class
		{
			try
			{
				byte[] bytes = null;
				SerialArray(ref bytes);
				using (MemoryStream ms = new MemoryStream(bytes))
				{
					return ProtoBuf.Serializer.Deserialize<T>(ms);
				}
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogWarning("ReadPB<" + typeof(T).Name + "> failed: " + e.Message);
				return null;
			}
		}
	}
}
