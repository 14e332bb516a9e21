/*
 * Asks to inspect another role, naming one side by dec_roleid and dec_gatewayid and the other by
 * src_roleid, src_gatewayid and src_campid, plus a sessionid and a router_num. All seven are uint
 * varints in fields 1 to 7 and are written as XML attributes. Each defaults to 0 and is skipped
 * when 0, so an all-zero request has an empty protobuf body. PBMsgCheckOtherResponse also carries
 * a sessionid, as field 2, so the value can travel back with the reply.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgCheckOtherRequest"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgCheckOtherRequest")]
	public class PBMsgCheckOtherRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgCheckOtherRequest() {}
		
		private uint _dec_roleid;
		/// <summary>
		/// Values are unsigned plain varints: 0 to 127 take one byte, 128 to 16383 two, and the
		/// largest uint, 4294967295, five.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="dec_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		[XmlAttribute("dec_roleid")]
		public uint dec_roleid
		{
			get { return _dec_roleid; }
			set { _dec_roleid = value; }
		}

		private uint _dec_gatewayid;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="dec_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("dec_gatewayid")]
		[DefaultValue(default(uint))]
		public uint dec_gatewayid
		{
			get { return _dec_gatewayid; }
			set { _dec_gatewayid = value; }
		}

		private uint _src_roleid;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="src_roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("src_roleid")]
		[DefaultValue(default(uint))]
		public uint src_roleid
		{
			get { return _src_roleid; }
			set { _src_roleid = value; }
		}

		private uint _src_gatewayid;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="src_gatewayid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("src_gatewayid")]
		[DefaultValue(default(uint))]
		public uint src_gatewayid
		{
			get { return _src_gatewayid; }
			set { _src_gatewayid = value; }
		}

		private uint _src_campid;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="src_campid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("src_campid")]
		[DefaultValue(default(uint))]
		public uint src_campid
		{
			get { return _src_campid; }
			set { _src_campid = value; }
		}

		/// <summary>
		/// A sessionid of 0 cannot be told apart from an unset one on the wire, since both are
		/// omitted and read back as 0.
		/// </summary>
		private uint _sessionid;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("sessionid")]
		[DefaultValue(default(uint))]
		public uint sessionid
		{
			get { return _sessionid; }
			set { _sessionid = value; }
		}

		private uint _router_num;
		/// <summary>
		/// router_num is field 7, so a new member must take 8 or higher; reusing 1 to 7 would make
		/// the peer decode it as one of these.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="router_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("router_num")]
		[DefaultValue(default(uint))]
		public uint router_num
		{
			get { return _router_num; }
			set { _router_num = value; }
		}
		/// <summary>
		/// Unknown fields from the peer are kept here, so a request that is read and then passed on
		/// still carries them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
