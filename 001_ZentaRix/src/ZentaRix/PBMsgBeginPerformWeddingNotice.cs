/*
 * Empty notice message with no fields of its own; protobuf-net keeps any unrecognised wire fields
 * in the extension slot, so re-serializing an instance passes them through unchanged.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
	[Serializable]
	[ProtoContract(Name="PBMsgBeginPerformWeddingNotice")]
	[XmlType(TypeName="PBMsgBeginPerformWeddingNotice")]
	public class PBMsgBeginPerformWeddingNotice : global::ProtoBuf.IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
