/*
 * Defines a protobuf-net reply that holds a signed ret_code at tag 1 and a PBMsgMyConsign list at
 * tag 2. Its layout is the same as the other consign replies with a my_list field, and it maps to
 * XML with an attribute and repeated my_list elements.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignUpResponse"), ProtoContract(Name = @"PBMsgConsignUpResponse")]
    public class PBMsgConsignUpResponse : IExtensible
    {
        private int _ret_code;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Created empty, so a reply without tag 2 gives an empty list, not null. Decoding into a
        /// reused instance adds to the entries already present.
        /// </summary>
        private List<PBMsgMyConsign> _my_list = new List<PBMsgMyConsign>();

        public PBMsgConsignUpResponse()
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
    }

}
