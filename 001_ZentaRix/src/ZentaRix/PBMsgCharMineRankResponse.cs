/*
 * Defines a ranking reply: four signed int values followed by a repeated list of PBMsgRankCharNode
 * entries. All of it is serialised by protobuf-net, and unknown fields are kept in the extension
 * object. The int fields use ZigZag so that small negative numbers stay short, and any int field
 * equal to zero is left out. The list field has no default and is written one element at a time in
 * list order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgCharMineRankResponse")]
    [XmlType(TypeName = "PBMsgCharMineRankResponse")]
    public partial class PBMsgCharMineRankResponse : global::ProtoBuf.IExtensible
    {
        private int _rank_scope;
        /// <summary>
        /// ZigZag maps 0, -1, 1, -2 to 0, 1, 2, 3, so -1 is sent as a single byte instead of the
        /// ten bytes TwosComplement would need. The peer must decode field 1 with the same
        /// encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank_scope", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("rank_scope")]
        [DefaultValue(default(int))]
        public int rank_scope
        {
            get { return _rank_scope; }
            set { _rank_scope = value; }
        }
        private int _rank_ty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rank_ty", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("rank_ty")]
        [DefaultValue(default(int))]
        public int rank_ty
        {
            get { return _rank_ty; }
            set { _rank_ty = value; }
        }
        private int _rank_mine;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rank_mine", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("rank_mine")]
        [DefaultValue(default(int))]
        public int rank_mine
        {
            get { return _rank_mine; }
            set { _rank_mine = value; }
        }
        private int _rank_begin;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rank_begin", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [XmlAttribute("rank_begin")]
        [DefaultValue(default(int))]
        public int rank_begin
        {
            get { return _rank_begin; }
            set { _rank_begin = value; }
        }
        /// <summary>
        /// The list is created up front so callers can add to it without a null check. protobuf-net
        /// adds each decoded element to this existing list, and an empty list writes nothing.
        /// </summary>
        private List<PBMsgRankCharNode> _rank_chars = new List<PBMsgRankCharNode>();
        [global::ProtoBuf.ProtoMember(5, Name = @"rank_chars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("rank_chars", Order = 5)]
        public List<PBMsgRankCharNode> rank_chars
        {
            get { return _rank_chars; }
            set { _rank_chars = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
