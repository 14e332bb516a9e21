using System;

namespace T3Network
{
	/// <summary>
	/// Base for coded player actions: a type code, a target slot and virtual hooks for packing.
	/// </summary>
	public class Action
	{
		// The action is for a non specific player
		public const byte INVALID_SLOT 
		= 255;
		
		// ActionPosition opcode in archive
		public const byte ACTION_POSITION_CODE 
		= 0;
		// ActionGeneric opcode in archive
		public const byte ACTION_GENERIC_CODE 
		= 1;
		// ActionProto opcode in archive
		public const byte ACTION_PROTO_CODE 
		= 2;
		// ActionSint64 opcode in archive
		public const byte ACTION_SINT64 
		= 3;
		// ActionRPC opcode in archive
		public const byte ACTION_RPC_CODE 
		= 4;
		// ActionString opcode in archive
		public const byte ACTION_NAME_STRING 
		= 6;
		// ActionDisconnection opcode in archive
		public const byte ACTION_DISCONNECTION_CODE		
		= 11;
		// ActionLogin opcode in archive
		public const byte ACTION_LOGIN_CODE	
		= 13;
		// ActionTargetSlot opcode in archive
		public const byte ACTION_TARGET_SLOT_CODE	
		= 40;
		// ActionTargetPos opcode in archive
		public const byte ACTION_TARGET_POS	
		= 50;
		// Timeout of the action
		public uint _Timeout;
		// Game cycle at which this action was done
		public uint _GameCycle;

		/// <summary>
		/// The slot starts as INVALID_SLOT until it is set, as the factory does.
		/// </summary>
		public Action(byte typeCode)
		{
			_Code = typeCode;
		}


		// Type code of the action
		private byte _Code;
		public byte Code { get { return _Code; } set { _Code = value; } }
		// Slot of the player whom the action is for
		protected byte _Slot = INVALID_SLOT;
		public byte Slot { get { return _Slot; } set { _Slot = value; } }
		// Priority of this action versus other actions
		private uint _Priority = 1;


		/// <summary>
		/// The base adds no payload bits; subclasses return their own body size.
		/// </summary>
		public virtual uint Size()
		{
			return 0;
		}

		public virtual void Reset()
		{
		}

		public virtual void Serial(ref IStream stream)
		{
		}

		public virtual void Pack(ref BitMemStream to)
		{
		}

		public virtual void Unpack(ref BitMemStream from)
		{
		}

		/// <summary>
		/// Non-continuous by default.
		/// </summary>
		public virtual bool IsContinuous()
		{
			return false;
		}

		public uint Priority { get { return _Priority; } }
	};



}
