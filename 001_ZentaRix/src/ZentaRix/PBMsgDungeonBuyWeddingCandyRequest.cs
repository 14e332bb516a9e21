/*
 * Empty request message whose only member is the protobuf-net extension slot, used to hold any
 * wire fields it does not declare.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonBuyWeddingCandyRequest")]
	[XmlType(TypeName="PBMsgDungeonBuyWeddingCandyRequest")]
	public class PBMsgDungeonBuyWeddingCandyRequest : global::ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
