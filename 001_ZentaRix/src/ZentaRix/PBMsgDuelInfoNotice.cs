/*
 * Reports a duel's status with its PBDuelState, the PBDuelData for src and dec as fields 2 and 3,
 * and an endtime. protobuf-net writes each nested duel as a length-prefixed submessage and skips
 * one left null, so a notice may carry only one side. Readers must therefore null-check both
 * src_duel and dec_duel.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgDuelInfoNotice"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgDuelInfoNotice")]
	public class PBMsgDuelInfoNotice : global::ProtoBuf.IExtensible
	{
		public PBMsgDuelInfoNotice() {}
		
		/// <summary>
		/// Initialised to DuelState_Wait, which is also the DefaultValue, so a Wait state is never
		/// written and a notice with no field 1 reads back as Wait; any other state is sent as its
		/// enum number.
		/// </summary>
		private PBDuelState _duel_state = PBDuelState.DuelState_Wait;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="duel_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("duel_state")]
		[DefaultValue(PBDuelState.DuelState_Wait)]
		public PBDuelState duel_state
		{
			get { return _duel_state; }
			set { _duel_state = value; }
		}

		private PBDuelData _src_duel = null;
		[DefaultValue(null)]
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="src_duel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("src_duel", Order=2)]
		public PBDuelData src_duel
		{
			get { return _src_duel; }
			set { _src_duel = value; }
		}

		private PBDuelData _dec_duel = null;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="dec_duel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("dec_duel", Order=3)]
		[DefaultValue(null)]
		public PBDuelData dec_duel
		{
			get { return _dec_duel; }
			set { _dec_duel = value; }
		}

		/// <summary>
		/// An endtime of 0 is omitted and reads back as 0, so it cannot be sent as a value distinct
		/// from unset.
		/// </summary>
		private uint _endtime;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="endtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("endtime")]
		[DefaultValue(default(uint))]
		public uint endtime
		{
			get { return _endtime; }
			set { _endtime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
