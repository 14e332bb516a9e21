/*
 * Returns an arena pet list: a ZigZag result code in field 1 and repeated PBPetBattleInfo entries
 * in field 2, each written as its own length-prefixed submessage. Both members are also mapped for
 * XmlSerializer, ret_code as an attribute and pet_list as ordered elements.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgGetBattlePvPPetListResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgGetBattlePvPPetListResponse")]
	public class PBMsgGetBattlePvPPetListResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgGetBattlePvPPetListResponse() {}
		
		private int _ret_code;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}

		private List<PBPetBattleInfo> _pet_list = new List<PBPetBattleInfo>();
		/// <summary>
		/// Repeated field 2: an empty list writes nothing and reads back empty, and each item costs
		/// its own tag and length prefix.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name="pet_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("pet_list", Order=2)]
		public List<PBPetBattleInfo> pet_list
		{
			get { return _pet_list; }
			set { _pet_list = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
