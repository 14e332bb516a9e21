/*
 * Defines a protobuf-net reply with a signed ret_code, a list of PBMsgMyConsign entries and a
 * signed max_count, tagged 1, 2 and 3. Under XmlSerializer the two ints become attributes and each
 * list entry becomes a my_list element.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignMyListResponse"), ProtoContract(Name = @"PBMsgConsignMyListResponse")]
    public class PBMsgConsignMyListResponse : IExtensible
    {
        private int _ret_code;
        
        private int _max_count;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Starts empty rather than null, so a reply with no entries decodes to an empty list.
        /// Callers can iterate it without a null check unless the setter is handed null.
        /// </summary>
        private List<PBMsgMyConsign> _my_list = new List<PBMsgMyConsign>();

        public PBMsgConsignMyListResponse()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [XmlAttribute("ret_code")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"ret_code", DataFormat = DataFormat.ZigZag)]
        public int ret_code
        {
            get { return _ret_code; }
            set { _ret_code = value; }
        }


        [XmlElement("my_list", Order = 2)]
        [ProtoMember(2, Name=@"my_list", DataFormat = DataFormat.Default)]
        public List<PBMsgMyConsign> my_list
        {
            get { return _my_list; }
            set { _my_list = value; }
        }
        /// <summary>
        /// A max_count of 0 equals the default and is omitted, so a receiver cannot tell an
        /// explicit 0 from an absent field. Both read back as 0.
        /// </summary>
        [XmlAttribute("max_count")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"max_count", DataFormat = DataFormat.ZigZag)]
        public int max_count
        {
            get { return _max_count; }
            set { _max_count = value; }
        }
    }
}
