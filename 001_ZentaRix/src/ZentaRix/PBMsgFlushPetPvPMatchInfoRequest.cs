/*
 * Asks for fresh pet arena match data and carries no fields, so its protobuf body is empty apart
 * from any unknown fields held in the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgFlushPetPvPMatchInfoRequest"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgFlushPetPvPMatchInfoRequest")]
	public class PBMsgFlushPetPvPMatchInfoRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgFlushPetPvPMatchInfoRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
