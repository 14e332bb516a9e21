/*
 * Carries a duel application as three varint fields, each also an XML attribute: a dec_roleid, a
 * gatewayid and a slot. Every field defaults to 0 and is omitted when 0, so a receiver cannot tell
 * an unset field from an explicit 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgApplyDuelRequest"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgApplyDuelRequest")]
	public class PBMsgApplyDuelRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgApplyDuelRequest() {}
		
		private uint _dec_roleid;
		/// <summary>
		/// Field numbers 1 to 3 are the wire contract with the peer; renumbering any of them makes
		/// old and new builds misread each other's messages.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="dec_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("dec_roleid")]
		[DefaultValue(default(uint))]
		public uint dec_roleid
		{
			get { return _dec_roleid; }
			set { _dec_roleid = value; }
		}

		private uint _gatewayid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[XmlAttribute("gatewayid")]
		public uint gatewayid
		{
			get { return _gatewayid; }
			set { _gatewayid = value; }
		}

		/// <summary>
		/// slot is a signed int written TwosComplement, so a negative value costs ten bytes on the
		/// wire, while 0 to 127 take one.
		/// </summary>
		private int _slot;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("slot")]
		[DefaultValue(default(int))]
		public int slot
		{
			get { return _slot; }
			set { _slot = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
