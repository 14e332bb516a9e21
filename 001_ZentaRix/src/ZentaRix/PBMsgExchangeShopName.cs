/*
 * Defines a protobuf-net message that pairs a signed shop_id under tag 1 with a shop_name string
 * under tag 2. Both fields are mapped to XML attributes for XmlSerializer.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgExchangeShopName"), ProtoContract(Name = @"PBMsgExchangeShopName")]
    public class PBMsgExchangeShopName : IExtensible
    {
        
        private int _shop_id;
        private IExtension extensionObject;
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an unset name is not written. A
        /// decoded message without tag 2 keeps an empty string instead of null.
        /// </summary>
        private string _shop_name = string.Empty;

        public PBMsgExchangeShopName()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [XmlAttribute("shop_id")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"shop_id", DataFormat = DataFormat.ZigZag)]
        public int shop_id
        {
            get { return _shop_id; }
            set { _shop_id = value; }
        }
        /// <summary>
        /// The string is written as length-prefixed UTF-8 bytes whenever it differs from the empty
        /// default.
        /// </summary>
        [XmlAttribute("shop_name")]
        [System.ComponentModel.DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"shop_name", DataFormat = DataFormat.Default)]
        public string shop_name
        {
            get { return _shop_name; }
            set { _shop_name = value; }
        }
    }
}
