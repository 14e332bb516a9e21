/*
 * Declares a protobuf-net message with no fields, so it serializes to an empty body and only its
 * type carries meaning; any received fields are kept in the extension object.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgGmMailNotice"), ProtoContract(Name = @"PBMsgGmMailNotice")]
    public class PBMsgGmMailNotice : IExtensible
    {
        public PBMsgGmMailNotice() { }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
