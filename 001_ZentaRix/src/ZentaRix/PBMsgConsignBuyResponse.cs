/*
 * Defines a protobuf-net reply that holds only a signed ret_code under tag 1. The code can also be
 * written by XmlSerializer as an attribute.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignBuyResponse"), ProtoContract(Name = @"PBMsgConsignBuyResponse")]
    public class PBMsgConsignBuyResponse : IExtensible
    {
        private int _ret_code;
        private IExtension extensionObject;

        public PBMsgConsignBuyResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// ZigZag keeps small negative codes short: -1 encodes as 1 and 1 encodes as 2. A code of 0
        /// equals the default and is left off the wire.
        /// </summary>
        [XmlAttribute("ret_code")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
    }
}
