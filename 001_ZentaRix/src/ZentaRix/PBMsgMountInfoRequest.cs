/*
 * An empty protobuf-net message that asks for all mounts; it encodes to zero bytes unless
 * extension data was attached.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using LitJson;

namespace ZentaRix
{
    [XmlType(TypeName = "PBMsgMountInfoRequest")]
    [ProtoContract(Name = "PBMsgMountInfoRequest")]
    [Serializable]
    public class PBMsgMountInfoRequest : IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    }

}
