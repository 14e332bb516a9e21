/*
 * Defines a protobuf-net reply with a signed ret_code, start_index and total_count, a list of
 * PBMsgConsign entries and a bool bdesc, under tags 1 to 5. On the wire the list sits at tag 3,
 * between start_index and total_count. With XmlSerializer the scalars map to attributes and each
 * list entry maps to a consign_list element.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignSearchResponse"), ProtoContract(Name = @"PBMsgConsignSearchResponse")]
    public class PBMsgConsignSearchResponse : IExtensible
    {
        private int _ret_code;
        
        private int _start_index;
        
        private int _total_count;
        
        private bool _bdesc;
        private IExtension extensionObject;
        /// <summary>
        /// Created empty so a reply whose tag 3 is absent still decodes to a usable empty list
        /// rather than null.
        /// </summary>
        private List<PBMsgConsign> _consign_list = new List<PBMsgConsign>();

        public PBMsgConsignSearchResponse()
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
        [XmlAttribute("start_index")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"start_index", DataFormat = DataFormat.ZigZag)]
        public int start_index
        {
            get { return _start_index; }
            set { _start_index = value; }
        }


        [XmlElement("consign_list", Order = 3)]
        [ProtoMember(3, Name=@"consign_list", DataFormat = DataFormat.Default)]
        public List<PBMsgConsign> consign_list
        {
            get { return _consign_list; }
            set { _consign_list = value; }
        }
        /// <summary>
        /// Zero-valued counts and indexes equal their defaults and are omitted. A decoded reply
        /// missing them reads them back as 0, the same as a sent 0.
        /// </summary>
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"total_count", DataFormat = DataFormat.ZigZag)]
        [XmlAttribute("total_count")]
        public int total_count
        {
            get { return _total_count; }
            set { _total_count = value; }
        }
        /// <summary>
        /// As in the matching request, a false bdesc is not written, so only true appears on the
        /// wire.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"bdesc", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        [XmlAttribute("bdesc")]
        public bool bdesc
        {
            get { return _bdesc; }
            set { _bdesc = value; }
        }
    }
}
