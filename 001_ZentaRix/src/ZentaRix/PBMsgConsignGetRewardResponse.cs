/*
 * Defines a protobuf-net reply with a signed ret_code at tag 1 and a PBMsgMyConsign list at tag 2.
 * Its layout matches PBMsgConsignDownResponse field for field: the code is an XML attribute and
 * each entry is a my_list element.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignGetRewardResponse"), ProtoContract(Name = @"PBMsgConsignGetRewardResponse")]
    public class PBMsgConsignGetRewardResponse : IExtensible
    {
        private int _ret_code;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Initialized empty so that a reply without tag 2 decodes to an empty list rather than
        /// null. Decoding into an existing instance appends to whatever the list already holds.
        /// </summary>
        private List<PBMsgMyConsign> _my_list = new List<PBMsgMyConsign>();

        public PBMsgConsignGetRewardResponse()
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
