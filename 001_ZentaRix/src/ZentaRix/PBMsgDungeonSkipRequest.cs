/*
 * Empty request message: no declared fields, only an extension slot that protobuf-net fills with
 * any fields it cannot map.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgDungeonSkipRequest")]
	[XmlType(TypeName="PBMsgDungeonSkipRequest")]
	public class PBMsgDungeonSkipRequest : global::ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
