/*
 * An empty message with no data fields of its own. Its only state is protobuf-net's extension
 * store, so any fields a sender writes end up there as unknown data.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName="PBMsgGuildFinalSignResponse"), ProtoContract(Name="PBMsgGuildFinalSignResponse")]
    public class PBMsgGuildFinalSignResponse : IExtensible
    {
        private IExtension extensionObject;
        
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
