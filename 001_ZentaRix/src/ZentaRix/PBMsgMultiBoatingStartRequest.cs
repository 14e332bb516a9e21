/*
 * Empty request message; its only member is the extension slot where protobuf-net keeps fields it
 * cannot map.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgMultiBoatingStartRequest")]
	[XmlType(TypeName="PBMsgMultiBoatingStartRequest")]
	public class PBMsgMultiBoatingStartRequest : global::ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
