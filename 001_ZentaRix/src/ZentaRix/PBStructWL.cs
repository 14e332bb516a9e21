/*
 * Lays out world-level config as a tree. PBWorldLevelCfg holds experience bonus bands, a list of
 * PBWLExtend steps and one PBWLBasic block. Each step can point to several PBWLAward objects and
 * to single decay and justice blocks. XmlSerializer reads and writes the whole tree, while
 * protobuf-net sees only the ZigZag-tagged ints wl_id, level, rank and count. Because
 * PBWorldLevelCfg itself has no tags, a protobuf copy of the root carries none of its lists or its
 * basic block. Nothing here computes with the values.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
namespace ZentaRix
{
    [Serializable, ProtoContract(Name=@"PBWorldLevelCfg")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWorldLevelCfg")]
    public class PBWorldLevelCfg : IExtensible
    {
        /// <summary>
        /// exp_add bands are kept in read order; nothing here sorts them or checks that one band's
        /// low/high range avoids another's.
        /// </summary>
        private List<PBWLExpAdd> _exp_add = new List<PBWLExpAdd>();
        [System.Xml.Serialization.XmlElementAttribute("exp_add", Order = 1)]
        public List<PBWLExpAdd> exp_add
        {
            get { return _exp_add; }
            set { _exp_add = value; }
        }
        /// <summary>
        /// wl_extend entries are kept in read order; nothing here indexes them by wl_id or rejects
        /// two entries with the same wl_id.
        /// </summary>
        private List<PBWLExtend> _wl_extend = new List<PBWLExtend>();
        [System.Xml.Serialization.XmlElementAttribute("wl_extend", Order = 2)]
        public List<PBWLExtend> wl_extend
        {
            get { return _wl_extend; }
            set { _wl_extend = value; }
        }
        /// <summary>
        /// basic starts null, and no element is written until it is set, so a config read from XML
        /// without a basic element leaves it null.
        /// </summary>
        private PBWLBasic _basic = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("basic", Order = 3)]
        public PBWLBasic basic
        {
            get { return _basic; }
            set { _basic = value; }
        }
        /// <summary>
        /// Unknown protobuf fields for the root. Since no member of this class is tagged, every
        /// field read from the wire lands here.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBWLExpAdd")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWLExpAdd")]
    public class PBWLExpAdd : IExtensible
    {
        /// <summary>
        /// low, high and percent are stored as given: no check keeps low at or below high, and the
        /// percent number is not scaled here.
        /// </summary>
        private int _low;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("low")]
        public int low
        {
            get { return _low; }
            set { _low = value; }
        }
        private int _high;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("high")]
        public int high
        {
            get { return _high; }
            set { _high = value; }
        }
        private int _percent;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("percent")]
        public int percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBWLExtend")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWLExtend")]
    public class PBWLExtend : IExtensible
    {
        /// <summary>
        /// wl_id and level are tags 1 and 2 with ZigZag. So 0 is skipped as the default, 3 is
        /// written as varint 6 and -2 as varint 3.
        /// </summary>
        private int _wl_id;
        [ProtoMember(1, IsRequired = false, Name=@"wl_id", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("wl_id")]
        public int wl_id
        {
            get { return _wl_id; }
            set { _wl_id = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("level")]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// achieve_count and extend_request_id are XML-only attributes.
        /// </summary>
        private int _achieve_count;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("achieve_count")]
        public int achieve_count
        {
            get { return _achieve_count; }
            set { _achieve_count = value; }
        }
        private int _extend_request_id;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("extend_request_id")]
        public int extend_request_id
        {
            get { return _extend_request_id; }
            set { _extend_request_id = value; }
        }
        /// <summary>
        /// extend_award is a repeated element list, while first_award, help_award and auto_levelup
        /// are single optional PBWLAward elements of the same type that stay out of XML while null.
        /// </summary>
        private List<PBWLAward> _extend_award = new List<PBWLAward>();
        [System.Xml.Serialization.XmlElementAttribute("extend_award", Order = 5)]
        public List<PBWLAward> extend_award
        {
            get { return _extend_award; }
            set { _extend_award = value; }
        }
        private PBWLAward _first_award = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("first_award", Order = 6)]
        public PBWLAward first_award
        {
            get { return _first_award; }
            set { _first_award = value; }
        }
        private PBWLAward _help_award = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("help_award", Order = 7)]
        public PBWLAward help_award
        {
            get { return _help_award; }
            set { _help_award = value; }
        }
        /// <summary>
        /// An unset block and a block holding 0 read back differently. Null writes no element at
        /// all and reads back as null. A block with percent 0 writes an empty element, since 0 is
        /// the omitted default, and reads back as an object holding 0.
        /// </summary>
        private PBWLExpDecay _exp_decay = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("exp_decay", Order = 8)]
        public PBWLExpDecay exp_decay
        {
            get { return _exp_decay; }
            set { _exp_decay = value; }
        }
        private PBWLJusticeAdd _justice_add = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("justice_add", Order = 9)]
        public PBWLJusticeAdd justice_add
        {
            get { return _justice_add; }
            set { _justice_add = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue are both 100, so a missing auto_extend attribute reads
        /// as 100, and 100 is not written; an explicit 0 is kept and written.
        /// </summary>
        private int _auto_extend = (int)100;
        [global::System.ComponentModel.DefaultValue((int)100)]
        [System.Xml.Serialization.XmlAttributeAttribute("auto_extend")]
        public int auto_extend
        {
            get { return _auto_extend; }
            set { _auto_extend = value; }
        }
        /// <summary>
        /// auto_levelup reuses PBWLAward, so it has the same rank, item_sheet and count fields as
        /// the other awards.
        /// </summary>
        private PBWLAward _auto_levelup = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [System.Xml.Serialization.XmlElementAttribute("auto_levelup", Order = 11)]
        public PBWLAward auto_levelup
        {
            get { return _auto_levelup; }
            set { _auto_levelup = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBWLAward")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWLAward")]
    public class PBWLAward : IExtensible
    {
        /// <summary>
        /// rank is tag 1 and count tag 3, both ZigZag. item_sheet has no tag, so an award read back
        /// from protobuf keeps rank and count but has an empty item_sheet. Tag 2 is claimed by no
        /// member.
        /// </summary>
        private int _rank;
        [ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("rank")]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _item_sheet = "";
        [global::System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlAttributeAttribute("item_sheet")]
        public string item_sheet
        {
            get { return _item_sheet; }
            set { _item_sheet = value; }
        }
        private int _count;
        [ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("count")]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Any tag other than 1 or 3 read from protobuf data, tag 2 included, is kept here rather
        /// than dropped.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBWLBasic")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWLBasic")]
    public class PBWLBasic : IExtensible
    {
        /// <summary>
        /// min_level and max_exp_rate are XML-only ints with 0 as both start value and omitted
        /// default.
        /// </summary>
        private int _min_level;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("min_level")]
        public int min_level
        {
            get { return _min_level; }
            set { _min_level = value; }
        }
        private int _max_exp_rate;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("max_exp_rate")]
        public int max_exp_rate
        {
            get { return _max_exp_rate; }
            set { _max_exp_rate = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBWLExpDecay")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWLExpDecay")]
    public class PBWLExpDecay : IExtensible
    {
        /// <summary>
        /// PBWLExpDecay and PBWLJusticeAdd share the same single-int shape but are separate types,
        /// so an instance of one cannot be assigned where the other is expected.
        /// </summary>
        private int _percent;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("percent")]
        public int percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"PBWLJusticeAdd")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = @"PBWLJusticeAdd")]
    public class PBWLJusticeAdd : IExtensible
    {
        private int _percent;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [System.Xml.Serialization.XmlAttributeAttribute("percent")]
        public int percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
