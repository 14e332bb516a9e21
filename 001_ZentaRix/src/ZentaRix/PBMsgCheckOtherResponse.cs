/*
 * Returns the result of inspecting another role: a ZigZag result code, a sessionid as field 2, and
 * the inspected side's PBDuelData as XML element dec_role with Order 3. dec_role starts null and
 * stays null when no such element arrives, so readers must check it before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgCheckOtherResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgCheckOtherResponse")]
	public class PBMsgCheckOtherResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgCheckOtherResponse() {}
		
		private int _ret_code;
		[XmlAttribute("ret_code")]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private uint _sessionid;

		/// <summary>
		/// Written as a plain varint like the request's sessionid field; 0 is omitted and reads
		/// back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "sessionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		[XmlAttribute("sessionid")]
		public uint sessionid
		{
			get { return _sessionid; }
			set { _sessionid = value; }
		}

		private PBDuelData _dec_role = null;
		[DefaultValue(null)]
		[XmlElement("dec_role", Order=3)]
		public PBDuelData dec_role
		{
			get { return _dec_role; }
			set { _dec_role = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
