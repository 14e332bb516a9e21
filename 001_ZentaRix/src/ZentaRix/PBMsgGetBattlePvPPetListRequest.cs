/*
 * Requests the arena pet list with no fields, so its protobuf body is empty apart from any unknown
 * fields held in the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgGetBattlePvPPetListRequest"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgGetBattlePvPPetListRequest")]
	public class PBMsgGetBattlePvPPetListRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgGetBattlePvPPetListRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
