/*
 * Answers a battle-history request with a result code, a list of PBBattleRecord entries in notice,
 * and a my_role_id. ret_code and my_role_id are protobuf fields 1 and 3, and notice sits between
 * them as XML element Order 2 with no ProtoMember attribute.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgBattleRecordResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgBattleRecordResponse")]
	public class PBMsgBattleRecordResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgBattleRecordResponse() {}
		
		private int _ret_code;
		/// <summary>
		/// ZigZag keeps negative codes short: -1 is sent as the varint 1, one byte after the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		/// <summary>
		/// Created empty up front, so callers can add entries without a null check, and an empty
		/// list writes nothing and reads back empty rather than null.
		/// </summary>
		private List<PBBattleRecord> _notice = new List<PBBattleRecord>();
		[XmlElement("notice", Order=2)]
		public List<PBBattleRecord> notice
		{
			get { return _notice; }
			set { _notice = value; }
		}

		private uint _my_role_id;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="my_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlAttribute("my_role_id")]
		[DefaultValue(default(uint))]
		public uint my_role_id
		{
			get { return _my_role_id; }
			set { _my_role_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
