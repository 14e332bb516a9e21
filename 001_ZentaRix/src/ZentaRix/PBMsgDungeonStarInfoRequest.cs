/*
 * Empty request message whose only state is the protobuf-net extension slot for fields this type
 * does not declare.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonStarInfoRequest")]
	[XmlType(TypeName="PBMsgDungeonStarInfoRequest")]
	public class PBMsgDungeonStarInfoRequest : global::ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
