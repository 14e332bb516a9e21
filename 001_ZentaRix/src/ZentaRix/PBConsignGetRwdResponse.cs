/*
 * Declares an empty consign reward response with no fields of its own. Only unknown protobuf
 * fields are kept, in the lazily created extension store.
 */
using System;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBConsignGetRwdResponse"), XmlType(TypeName="PBConsignGetRwdResponse"), Serializable]
    public class PBConsignGetRwdResponse : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
