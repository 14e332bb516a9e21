/*
 * Reports a fight request's outcome as one ZigZag-encoded result code in field 1, also written as
 * an XML attribute.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgPetBattleFightResponse"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgPetBattleFightResponse")]
	public class PBMsgPetBattleFightResponse : global::ProtoBuf.IExtensible
	{
		public PBMsgPetBattleFightResponse() {}
		
		private int _ret_code;
		/// <summary>
		/// A ret_code of 0 is omitted, so such a reply serializes to zero bytes; -1 zigzags to 1
		/// and costs two bytes with its tag.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="ret_code", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		[XmlAttribute("ret_code")]
		public int ret_code
		{
			get { return _ret_code; }
			set { _ret_code = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
