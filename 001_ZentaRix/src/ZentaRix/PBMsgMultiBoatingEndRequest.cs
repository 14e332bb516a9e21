/*
 * Empty request message with no declared fields; protobuf-net stores any fields it receives in the
 * extension slot.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgMultiBoatingEndRequest")]
	[XmlType(TypeName="PBMsgMultiBoatingEndRequest")]
	public class PBMsgMultiBoatingEndRequest : global::ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
