/*
 * Defines a protobuf-net reply that pairs a signed ret_code at tag 1 with a list of PBMsgMyConsign
 * entries at tag 2. XmlSerializer writes the same object with the code as an attribute and each
 * list entry as a my_list element.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignDownResponse"), ProtoContract(Name = @"PBMsgConsignDownResponse")]
    public class PBMsgConsignDownResponse : IExtensible
    {
        private int _ret_code;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Starts empty so the list is not null after construction. protobuf-net adds decoded
        /// entries to the existing list, so decoding into a reused instance appends instead of
        /// replacing.
        /// </summary>
        private List<PBMsgMyConsign> _my_list = new List<PBMsgMyConsign>();

        public PBMsgConsignDownResponse()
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


        [XmlElement("my_list", Order = 2)]
        [ProtoMember(2, Name=@"my_list", DataFormat = DataFormat.Default)]
        public List<PBMsgMyConsign> my_list
        {
            get { return _my_list; }
            set { _my_list = value; }
        }
    }

}
