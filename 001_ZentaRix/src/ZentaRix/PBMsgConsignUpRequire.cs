/*
 * Defines a protobuf-net request with an unsigned item_slot and signed quantity and price, tagged
 * 1 to 3. Each field is also written as an XML attribute.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignUpRequire"), ProtoContract(Name = @"PBMsgConsignUpRequire")]
    public class PBMsgConsignUpRequire : IExtensible
    {
        private uint _item_slot;
        
        private int _quantity;
        
        private int _price;
        
        private IExtension extensionObject;

        public PBMsgConsignUpRequire()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// item_slot is a uint sent as a plain varint through TwosComplement. Slot 0 equals the
        /// default and is not written, so it arrives as 0 either way.
        /// </summary>
        [XmlAttribute("item_slot")]
        [System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"item_slot", DataFormat = DataFormat.TwosComplement)]
        public uint item_slot
        {
            get { return _item_slot; }
            set { _item_slot = value; }
        }
        /// <summary>
        /// quantity and price are ZigZag ints with no range check here, so zero or negative values
        /// pass through as given. For example, a price of -5 is encoded as 9, and 0 is omitted.
        /// </summary>
        [XmlAttribute("quantity")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = DataFormat.ZigZag)]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        [XmlAttribute("price")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = DataFormat.ZigZag)]
        public int price
        {
            get { return _price; }
            set { _price = value; }
        }
    }
}
