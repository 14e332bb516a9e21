/*
 * Defines a ranking reply for guild entries: four ZigZag-encoded int values numbered 1 to 4, then
 * a repeated field 5 holding PBMsgRankGuildNode items. Values equal to zero are skipped on write
 * and come back as zero from the field initializers on read. It uses the same numbering and
 * encodings as PBMsgCharMineRankResponse and differs only in the element type and name of field 5.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using global::System.IO;
using global::ProtoBuf;

namespace ZentaRix
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBMsgGuildMineRankResponse")]
    [XmlType(TypeName = "PBMsgGuildMineRankResponse")]
    public partial class PBMsgGuildMineRankResponse : global::ProtoBuf.IExtensible
    {
        private int _rank_scope;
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
        /// <summary>
        /// Under ZigZag a value of -5 becomes 9 and fits in one byte. Changing DataFormat here
        /// alters the bytes and breaks any peer that decodes field 3 the other way.
        /// </summary>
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
        /// Repeated field 5 is written as one tagged entry per element in list order, so the list
        /// order is preserved. A decoded message adds its elements to this initialised list.
        /// </summary>
        private List<PBMsgRankGuildNode> _rank_guilds = new List<PBMsgRankGuildNode>();
        [global::ProtoBuf.ProtoMember(5, Name = @"rank_guilds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("rank_guilds", Order = 5)]
        public List<PBMsgRankGuildNode> rank_guilds
        {
            get { return _rank_guilds; }
            set { _rank_guilds = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
