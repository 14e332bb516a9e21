/*
 * Defines a protobuf-net request with ten fields, tagged 1 to 10 in an order both ends must share.
 * Seven are signed ints: sift_type, role, level, itemclass, petup, startindex and maxnum. Two are
 * lists of ints, site_type and search_list, and the last is the bool bdesc. Every scalar is
 * optional with a zero or false default, so only values that differ from it are written.
 * XmlSerializer can also read and write the object, with scalars as attributes and list entries as
 * repeated elements.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZentaRix
{
    [Serializable, XmlType(TypeName = "PBMsgConsignSearchRequest"), ProtoContract(Name = @"PBMsgConsignSearchRequest")]
    public class PBMsgConsignSearchRequest : IExtensible
    {
        /// <summary>
        /// All seven int fields are encoded with ZigZag, so negative values stay compact: -1 costs
        /// one byte instead of ten.
        /// </summary>
        private int _sift_type;
        
        private int _role;
        
        private int _level;
        
        private int _itemclass;
        
        private int _petup;
        
        private int _startindex;
        
        private int _maxnum;
        
        private bool _bdesc;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Both lists are created empty, so a message without tag 2 or tag 9 decodes to empty
        /// lists, not null.
        /// </summary>
        private List<int> _site_type = new List<int>();
        
        private List<int> _search_list = new List<int>();

        public PBMsgConsignSearchRequest()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [XmlAttribute("sift_type")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"sift_type", DataFormat = DataFormat.ZigZag)]
        public int sift_type
        {
            get { return _sift_type; }
            set { _sift_type = value; }
        }


        /// <summary>
        /// Without IsPacked, each int is written as its own tag-2 field holding a ZigZag varint, so
        /// three values cost three tags. An entry of -2 is encoded as 3.
        /// </summary>
        [XmlElement("site_type", Order = 2)]
        [ProtoMember(2, Name=@"site_type", DataFormat = DataFormat.ZigZag)]
        public List<int> site_type
        {
            get { return _site_type; }
            set { _site_type = value; }
        }
        [XmlAttribute("role")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"role", DataFormat = DataFormat.ZigZag)]
        public int role
        {
            get { return _role; }
            set { _role = value; }
        }
        [XmlAttribute("level")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.ZigZag)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        [XmlAttribute("itemclass")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"itemclass", DataFormat = DataFormat.ZigZag)]
        public int itemclass
        {
            get { return _itemclass; }
            set { _itemclass = value; }
        }
        [XmlAttribute("petup")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"petup", DataFormat = DataFormat.ZigZag)]
        public int petup
        {
            get { return _petup; }
            set { _petup = value; }
        }
        /// <summary>
        /// startindex and maxnum are plain ZigZag ints with no range check here. A value of 0 for
        /// either equals the default and is not sent.
        /// </summary>
        [XmlAttribute("startindex")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"startindex", DataFormat = DataFormat.ZigZag)]
        public int startindex
        {
            get { return _startindex; }
            set { _startindex = value; }
        }
        [XmlAttribute("maxnum")]
        [System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name=@"maxnum", DataFormat = DataFormat.ZigZag)]
        public int maxnum
        {
            get { return _maxnum; }
            set { _maxnum = value; }
        }


        /// <summary>
        /// XmlElement Order 9 places search_list after site_type, which has Order 2, when
        /// XmlSerializer writes child elements.
        /// </summary>
        [XmlElement("search_list", Order = 9)]
        [ProtoMember(9, Name=@"search_list", DataFormat = DataFormat.ZigZag)]
        public List<int> search_list
        {
            get { return _search_list; }
            set { _search_list = value; }
        }
        /// <summary>
        /// A false bdesc equals the default and is dropped from the output, so only true is ever
        /// sent, as a varint of 1.
        /// </summary>
        [XmlAttribute("bdesc")]
        [System.ComponentModel.DefaultValue(default(bool))]
        [ProtoMember(10, IsRequired = false, Name=@"bdesc", DataFormat = DataFormat.Default)]
        public bool bdesc
        {
            get { return _bdesc; }
            set { _bdesc = value; }
        }
    }
}
