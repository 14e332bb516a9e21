/*
 * Requests the battle history with no fields of its own, so protobuf-net writes an empty body
 * unless unknown fields were captured in the extension object.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace ZentaRix
{
	[XmlType(TypeName="PBMsgBattleRecordRequest"), Serializable]
	[global::ProtoBuf.ProtoContractAttribute(Name="PBMsgBattleRecordRequest")]
	public class PBMsgBattleRecordRequest : global::ProtoBuf.IExtensible
	{
		public PBMsgBattleRecordRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
