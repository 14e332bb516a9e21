/*
 * Defines a protobuf-net reply carrying a signed ret_code at tag 1 and one optional
 * PBMsgHotItemList at tag 2. XmlSerializer can write the same object, with the code as an
 * attribute and the list object as a child element.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignHotSaleResponse"), ProtoContract(Name = @"PBMsgConsignHotSaleResponse")]
    public class PBMsgConsignHotSaleResponse : IExtensible
    {
        private int _ret_code;
        
        /// <summary>
        /// Has no initializer, so this is null on a new instance until it is set or decoded.
        /// </summary>
        private PBMsgHotItemList _hotitem_list;
        private IExtension extensionObject;

        public PBMsgConsignHotSaleResponse()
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
        /// Null is the default, so nothing is written for tag 2 when no list object is set. A
        /// decoded reply without that tag leaves hotitem_list null, so readers must check before
        /// use.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"hotitem_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        [XmlElement("hotitem_list", Order = 2)]
        public PBMsgHotItemList hotitem_list
        {
            get { return _hotitem_list; }
            set { _hotitem_list = value; }
        }
    }

}
