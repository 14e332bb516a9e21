/*
 * Declares an empty consign reward request with no fields of its own. Only unknown protobuf fields
 * are kept, in the lazily created extension store.
 */
using System;
using System.Xml.Serialization;

namespace ZentaRix
{
    [ProtoBuf.ProtoContract(Name="PBConsignGetRwdRequire"), XmlType(TypeName="PBConsignGetRwdRequire"), Serializable]
    public class PBConsignGetRwdRequire : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => 
            ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
}
