/*
 * Defines a protobuf-net request with no fields of its own. Only the extension object, filled on
 * demand by Extensible.GetExtensionObject, keeps unknown fields seen while decoding so they can be
 * written back.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignHotSaleRequest"), ProtoContract(Name = @"PBMsgConsignHotSaleRequest")]
    public class PBMsgConsignHotSaleRequest : IExtensible
    {
        private IExtension extensionObject;

        public PBMsgConsignHotSaleRequest()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
