using System;

namespace T3Network
{
	/// <summary>
	/// What Action.Serial takes: a stream, byte or bit.
	/// </summary>
	public interface IStream
	{
	}

	/// <summary>
	/// An action carrying a whole message (a header name and its body) as a BitMemStream:
	/// UInt32 byte count, then the bytes.
	/// </summary>
	public class ActionGeneric : Action
	{
		public BitMemStream Message = new BitMemStream();

		public ActionGeneric() : base(ACTION_GENERIC_CODE)
		{
		}

		public override uint Size()
		{
			return (uint)(4 + Message.Length()) * 8;
		}

		public override void Reset()
		{
			Message = new BitMemStream();
		}

		public override void Pack(ref BitMemStream to)
		{
			byte[] bytes = new byte[Message.Length()];
			Array.Copy(Message.Buffer(), bytes, bytes.Length);
			to.SerialArray(ref bytes);
		}

		public override void Unpack(ref BitMemStream from)
		{
			byte[] bytes = null;
			from.SerialArray(ref bytes);
			Message = new BitMemStream(true);
			Message.SetData(bytes);
		}
	}

	/// <summary>
	/// A position: three 32-bit coordinates.
	/// </summary>
	public class ActionPosition : Action
	{
		public int X, Y, Z;

		public ActionPosition() : base(ACTION_POSITION_CODE)
		{
		}

		public override uint Size()
		{
			return 3 * 32;
		}

		public override void Reset()
		{
			X = Y = Z = 0;
		}

		public override void Pack(ref BitMemStream to)
		{
			to.Serial(ref X);
			to.Serial(ref Y);
			to.Serial(ref Z);
		}

		public override void Unpack(ref BitMemStream from)
		{
			Pack(ref from);
		}
	}

	/// <summary>
	/// A signed value of NbBits bits (the factory sets the count from the action code).
	/// </summary>
	public class ActionSint64 : Action
	{
		public long Value;
		private int _NbBits = 64;

		public ActionSint64() : base(ACTION_SINT64)
		{
		}

		public void SetNbBits(byte nbBits)
		{
			_NbBits = Math.Min(Math.Max((int)nbBits, 1), 64);
		}

		public override uint Size()
		{
			return (uint)_NbBits;
		}

		public override void Reset()
		{
			Value = 0;
		}

		public override void Pack(ref BitMemStream to)
		{
			ulong v = (ulong)Value;
			SerialBits(to, ref v);
		}

		public override void Unpack(ref BitMemStream from)
		{
			ulong v = 0;
			SerialBits(from, ref v);
			// Sign-extends from NbBits.
			Value = _NbBits == 64 ? (long)v : ((long)(v << (64 - _NbBits))) >> (64 - _NbBits);
		}

		private void SerialBits(BitMemStream s, ref ulong v)
		{
			uint high = (uint)(v >> 32), low = (uint)v;
			if (_NbBits > 32)
				s.Serial(ref high, _NbBits - 32);
			s.Serial(ref low, Math.Min(_NbBits, 32));
			v = ((ulong)high << 32 | low) & (_NbBits == 64 ? ulong.MaxValue : (1UL << _NbBits) - 1);
		}
	}

	/// <summary>
	/// A name string.
	/// </summary>
	public class ActionString : Action
	{
		public string Value = string.Empty;

		public ActionString() : base(ACTION_NAME_STRING)
		{
		}

		public override uint Size()
		{
			return (uint)(4 + System.Text.Encoding.UTF8.GetByteCount(Value)) * 8;
		}

		public override void Reset()
		{
			Value = string.Empty;
		}

		public override void Pack(ref BitMemStream to)
		{
			to.Serial(ref Value);
		}

		public override void Unpack(ref BitMemStream from)
		{
			from.Serial(ref Value);
		}
	}
}
