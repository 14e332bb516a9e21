/*
 * Replies to the match refresh with a ZigZag result code, a list of PBPetPvPRankInfo entries and
 * my_role_id as field 3. The list carries XmlElement Order 2 and no ProtoMember attribute, which
 * places it between the numbered fields 1 and 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgFlushPetPvPMatchInfoResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgFlushPetPvPMatchInfoResponse")]
	public class PBMsgFlushPetPvPMatchInfoResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgFlushPetPvPMatchInfoResponse() {}
		
		private int _ret_code;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		/// <summary>
		/// Starts as an empty list, so a response with no entries reads back as empty rather than
		/// null and callers can iterate it directly.
		/// </summary>
		private List<PBPetPvPRankInfo> _rank_info_list = new List<PBPetPvPRankInfo>();
		[XmlElement("rank_info_list", Order=2)]
		public List<PBPetPvPRankInfo> rank_info_list
		{
			get { return _rank_info_list; }
			set { _rank_info_list = value; }
		}

		/// <summary>
		/// 0 is the default and is not sent, so a reader cannot tell role id 0 from no id at all.
		/// </summary>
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
