/*
 * Defines a protobuf-net reply with a signed ret_code, one optional PBMsgItem and an unsigned
 * 64-bit consign_id, under tags 1, 2 and 3. XmlSerializer writes the numbers as attributes and the
 * item as a child element.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignToolTipResponse"), ProtoContract(Name = @"PBMsgConsignToolTipResponse")]
    public class PBMsgConsignToolTipResponse : IExtensible
    {
        private int _ret_code;
        
        private PBMsgItem _item;
        
        private ulong _consign_id;
        private IExtension extensionObject;

        public PBMsgConsignToolTipResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        [System.ComponentModel.DefaultValue(default(int))]
        [XmlAttribute("ret_code")]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }
        /// <summary>
        /// The field has no initializer, so it is null on a new object and after decoding a message
        /// without tag 2. DefaultValue(null) keeps a null item off the wire.
        /// </summary>
        [XmlElement("item", Order = 2)]
        [ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PBMsgItem item
        {
            get { return _item; }
            set { _item = value; }
        }
        /// <summary>
        /// An id of 0 equals the default and is not written. A decoded reply missing tag 3
        /// therefore shows 0.
        /// </summary>
        [XmlAttribute("consign_id")]
        [System.ComponentModel.DefaultValue(default(ulong))]
        [ProtoMember(3, IsRequired = false, Name=@"consign_id", DataFormat = DataFormat.TwosComplement)]
        public ulong consign_id
        {
            get { return _consign_id; }
            set { _consign_id = value; }
        }
    }
}
