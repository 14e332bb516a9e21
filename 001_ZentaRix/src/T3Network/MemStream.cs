using System;
using System.IO;
using System.Text;

namespace T3Network
{
	/// <summary>
	/// Byte stream of the sheet and string files. One class reads and writes: Serial(ref x) reads x
	/// from a reading stream and writes it to a writing one. Numbers are little-endian, a string is a
	/// UInt32 byte count and its UTF-8 bytes, an array a UInt32 count and its bytes.
	/// A stream built on a buffer with atStart false starts 4 bytes in, past a length header
	/// (SheetSerialCommon.SerialDfn moves back 4 to read its record from byte 0).
	/// </summary>
	public class MemStream
	{
		protected byte[] _Buffer;
		// Bytes of data: the buffer's filled part when reading, the bytes written when writing.
		protected int _Length;
		protected int _Pos;
		protected bool _InputStream;

		public MemStream(bool inputStream = false)
		{
			_InputStream = inputStream;
			_Buffer = new byte[64];
		}

		/// <summary>
		/// A reading stream over the first length bytes of buffer (not copied).
		/// </summary>
		public MemStream(byte[] buffer, int length, bool atStart)
		{
			_InputStream = true;
			_Buffer = buffer;
			_Length = length;
			_Pos = atStart ? 0 : sizeof(UInt32);
		}

		public bool IsReading()
		{
			return _InputStream;
		}

		public byte[] Buffer()
		{
			return _Buffer;
		}

		/// <summary>
		/// Makes the stream read data from its start.
		/// </summary>
		public virtual void SetData(byte[] data)
		{
			_InputStream = true;
			_Buffer = data ?? new byte[0];
			_Length = _Buffer.Length;
			_Pos = 0;
		}

		public virtual int Length()
		{
			return _Length;
		}

		public virtual int GetPos()
		{
			return _Pos;
		}

		public virtual void SetPos(int pos)
		{
			if (pos < 0 || pos > _Length)
				throw new EndOfStreamException("MemStream position " + pos + " outside 0.." + _Length);
			_Pos = pos;
		}

		public void Move(int offset)
		{
			SetPos(GetPos() + offset);
		}

		/// <summary>
		/// Empties the stream; it keeps its direction and buffer.
		/// </summary>
		public virtual void Reset()
		{
			_Pos = 0;
			if (!_InputStream)
				_Length = 0;
		}

		protected void Grow(int needed)
		{
			if (needed <= _Buffer.Length)
				return;
			byte[] bigger = new byte[Math.Max(needed, _Buffer.Length * 2)];
			Array.Copy(_Buffer, bigger, _Buffer.Length);
			_Buffer = bigger;
		}

		/// <summary>
		/// Reads or writes count raw bytes at buf[offset].
		/// </summary>
		protected virtual void SerialBuffer(byte[] buf, int offset, int count)
		{
			if (_InputStream)
			{
				if (_Pos + count > _Length)
					throw new EndOfStreamException("MemStream: " + count + " bytes wanted at " + _Pos + ", length " + _Length);
				Array.Copy(_Buffer, _Pos, buf, offset, count);
			}
			else
			{
				Grow(_Pos + count);
				Array.Copy(buf, offset, _Buffer, _Pos, count);
				if (_Pos + count > _Length)
					_Length = _Pos + count;
			}
			_Pos += count;
		}

		/// <summary>
		/// An unsigned number of nbytes bytes, little-endian.
		/// </summary>
		protected virtual void SerialValue(ref ulong value, int nbytes)
		{
			byte[] tmp = new byte[nbytes];
			if (!_InputStream)
			{
				for (int i = 0; i < nbytes; i++)
					tmp[i] = (byte)(value >> (8 * i));
			}
			SerialBuffer(tmp, 0, nbytes);
			if (_InputStream)
			{
				value = 0;
				for (int i = 0; i < nbytes; i++)
					value |= (ulong)tmp[i] << (8 * i);
			}
		}

		public virtual void Serial(ref bool b)
		{
			ulong v = b ? 1UL : 0UL;
			SerialValue(ref v, 1);
			b = v != 0;
		}

		public void Serial(ref byte b)
		{
			ulong v = b;
			SerialValue(ref v, 1);
			b = (byte)v;
		}

		public void Serial(ref sbyte b)
		{
			ulong v = (byte)b;
			SerialValue(ref v, 1);
			b = (sbyte)(byte)v;
		}

		public void Serial(ref short s)
		{
			ulong v = (ushort)s;
			SerialValue(ref v, 2);
			s = (short)(ushort)v;
		}

		public void Serial(ref ushort s)
		{
			ulong v = s;
			SerialValue(ref v, 2);
			s = (ushort)v;
		}

		public void Serial(ref int i)
		{
			ulong v = (uint)i;
			SerialValue(ref v, 4);
			i = (int)(uint)v;
		}

		public void Serial(ref uint i)
		{
			ulong v = i;
			SerialValue(ref v, 4);
			i = (uint)v;
		}

		public void Serial(ref long l)
		{
			ulong v = (ulong)l;
			SerialValue(ref v, 8);
			l = (long)v;
		}

		public void Serial(ref ulong l)
		{
			SerialValue(ref l, 8);
		}

		public void Serial(ref float f)
		{
			int bits = BitConverter.SingleToInt32Bits(f);
			Serial(ref bits);
			f = BitConverter.Int32BitsToSingle(bits);
		}

		public void Serial(ref double d)
		{
			long bits = BitConverter.DoubleToInt64Bits(d);
			Serial(ref bits);
			d = BitConverter.Int64BitsToDouble(bits);
		}

		public void Serial(ref string s)
		{
			byte[] bytes = _InputStream ? null : Encoding.UTF8.GetBytes(s ?? string.Empty);
			SerialArray(ref bytes);
			if (_InputStream)
				s = Encoding.UTF8.GetString(bytes);
		}

		public void SerialArray(ref byte[] array)
		{
			uint len = _InputStream ? 0 : (uint)(array == null ? 0 : array.Length);
			Serial(ref len);
			if (_InputStream)
			{
				if (len > (uint)(Length() - GetPos()))
					throw new EndOfStreamException("MemStream: array of " + len + " bytes overruns the stream");
				array = new byte[len];
			}
			SerialBuffer(array ?? new byte[0], 0, (int)len);
		}
	}
}
