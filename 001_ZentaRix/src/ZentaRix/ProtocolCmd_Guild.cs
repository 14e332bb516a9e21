#pragma warning disable 1591, 0612, 3021
namespace ZentaRix
{
    
    /// <summary>
    /// Root of the boss configuration tree: scalar limits as XML attributes plus four repeated
    /// child lists. The XmlElement Order values 3, 5, 7 and 8 fix the sequence in which
    /// XmlSerializer writes and expects the child elements, while attributes have no order. Gaps in
    /// the numbering are allowed, but XmlSerializer rejects a type where some element members have
    /// Order and others do not, so any new list element here needs its own Order value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildBossCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildBossCfg")]
    public class PBGuildBossCfg : global::ProtoBuf.IExtensible
    {
        public PBGuildBossCfg() {}
        
        /// <summary>
        /// Starts at 0 and DefaultValue is also 0, so XmlSerializer leaves the max_count attribute
        /// out when the value is 0. A document without the attribute reads back as 0 from this
        /// initializer.
        /// </summary>
        private int _max_count = default(int);
        [global::System.Xml.Serialization.XmlAttribute("max_count")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_count
        {
            get { return _max_count; }
            set { _max_count = value; }
        }
        /// <summary>
        /// Same default rule as max_count: 0 is omitted on write and restored by the initializer on
        /// read.
        /// </summary>
        private int _limit_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("limit_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int limit_level
        {
            get { return _limit_level; }
            set { _limit_level = value; }
        }
        /// <summary>
        /// Initialised to an empty list so callers can Add without a null check. The setter accepts
        /// any list, including null, so code that assigns here must keep that guarantee itself.
        /// Each item is written as its own guild_boss element directly under the parent, with no
        /// wrapping element.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBossCfg> _guild_boss = new global::System.Collections.Generic.List<PBGBossCfg>();
        [global::System.Xml.Serialization.XmlElement("guild_boss", Order = 3)]
        public global::System.Collections.Generic.List<PBGBossCfg> guild_boss
        {
            get { return _guild_boss; }
            set { _guild_boss = value; }
        }

        /// <summary>
        /// Repeated npc_adjust elements of PBGBNPCAdjust, placed after guild_boss by Order 5.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBNPCAdjust> _npc_adjust = new global::System.Collections.Generic.List<PBGBNPCAdjust>();
        [global::System.Xml.Serialization.XmlElement("npc_adjust", Order = 5)]
        public global::System.Collections.Generic.List<PBGBNPCAdjust> npc_adjust
        {
            get { return _npc_adjust; }
            set { _npc_adjust = value; }
        }

        /// <summary>
        /// DefaultValueAttribute is the full name of the same attribute used elsewhere as
        /// DefaultValue, so the omit-when-0 rule is identical.
        /// </summary>
        private int _rank_notice = default(int);
        [global::System.Xml.Serialization.XmlAttribute("rank_notice")]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank_notice
        {
            get { return _rank_notice; }
            set { _rank_notice = value; }
        }
        /// <summary>
        /// Repeated open_count elements of PBGBOpenCount, Order 7. Nothing here checks that entries
        /// are unique per guild_level or sorted.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBOpenCount> _open_count = new global::System.Collections.Generic.List<PBGBOpenCount>();
        [global::System.Xml.Serialization.XmlElement("open_count", Order = 7)]
        public global::System.Collections.Generic.List<PBGBOpenCount> open_count
        {
            get { return _open_count; }
            set { _open_count = value; }
        }

        /// <summary>
        /// Repeated open_time elements of PBGBOpenTime, Order 8, written last among the child
        /// elements. Entries are kept in list order with no overlap check.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBOpenTime> _open_time = new global::System.Collections.Generic.List<PBGBOpenTime>();
        [global::System.Xml.Serialization.XmlElement("open_time", Order = 8)]
        public global::System.Collections.Generic.List<PBGBOpenTime> open_time
        {
            get { return _open_time; }
            set { _open_time = value; }
        }

        /// <summary>
        /// Backing store for IExtensible. It starts null, and Extensible.GetExtensionObject creates
        /// it only when asked with createIfMissing true, as protobuf-net does when it meets an
        /// unknown field. With createIfMissing false a null result means there is nothing extra to
        /// write back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One item of PBGuildBossCfg.guild_boss. dungeon_id is the only member here with a ProtoMember
    /// tag. The four lists follow the attributes in XML in the order 2, 3, 7, 8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBossCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBossCfg")]
    public class PBGBossCfg : global::ProtoBuf.IExtensible
    {
        public PBGBossCfg() {}
        
        /// <summary>
        /// Defaults to the empty string, not null, so reading dungeon_id gives a usable string
        /// unless something assigns null through the setter.
        /// </summary>
        private string _dungeon_id = "";
        /// <summary>
        /// Protobuf field 1, written as a length-delimited UTF-8 string. Because IsRequired is
        /// false and DefaultValue is "", protobuf-net skips the field for an empty id, so an empty
        /// id and a missing one look the same on the wire.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("dungeon_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }
        /// <summary>
        /// Repeated open_cost elements of PBGBOpenCost, Order 2. Entries are kept as listed;
        /// nothing sorts them by open_count.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBOpenCost> _open_cost = new global::System.Collections.Generic.List<PBGBOpenCost>();
        [global::System.Xml.Serialization.XmlElement("open_cost", Order = 2)]
        public global::System.Collections.Generic.List<PBGBOpenCost> open_cost
        {
            get { return _open_cost; }
            set { _open_cost = value; }
        }

        /// <summary>
        /// Repeated level_info elements of PBGBLevelInfo, Order 3. Ranges in different entries may
        /// overlap, since nothing here compares them.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBLevelInfo> _level_info = new global::System.Collections.Generic.List<PBGBLevelInfo>();
        [global::System.Xml.Serialization.XmlElement("level_info", Order = 3)]
        public global::System.Collections.Generic.List<PBGBLevelInfo> level_info
        {
            get { return _level_info; }
            set { _level_info = value; }
        }

        /// <summary>
        /// String attribute, omitted from XML when equal to "". A missing attribute leaves the
        /// empty-string initializer in place.
        /// </summary>
        private string _boss_sheet = "";
        [global::System.Xml.Serialization.XmlAttribute("boss_sheet")]
        [global::System.ComponentModel.DefaultValue("")]
        public string boss_sheet
        {
            get { return _boss_sheet; }
            set { _boss_sheet = value; }
        }
        /// <summary>
        /// Repeated creature_grow_up elements pairing guild_level with creature_level, Order 7.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBossGrowUp> _creature_grow_up = new global::System.Collections.Generic.List<PBGBossGrowUp>();
        [global::System.Xml.Serialization.XmlElement("creature_grow_up", Order = 7)]
        public global::System.Collections.Generic.List<PBGBossGrowUp> creature_grow_up
        {
            get { return _creature_grow_up; }
            set { _creature_grow_up = value; }
        }

        /// <summary>
        /// Repeated award_percent elements of PBGBAwardPercent, Order 8, the last child element of
        /// this type.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBAwardPercent> _award_percent = new global::System.Collections.Generic.List<PBGBAwardPercent>();
        [global::System.Xml.Serialization.XmlElement("award_percent", Order = 8)]
        public global::System.Collections.Generic.List<PBGBAwardPercent> award_percent
        {
            get { return _award_percent; }
            set { _award_percent = value; }
        }

        /// <summary>
        /// Per-instance extension store, created lazily as described for PBGuildBossCfg.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGBossCfg.open_cost, pairing open_count with guild_money. Both are attributes
    /// that are dropped from XML when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBOpenCost")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBOpenCost")]
    public class PBGBOpenCost : global::ProtoBuf.IExtensible
    {
        public PBGBOpenCost() {}
        
        /// <summary>
        /// Plain int with no range check, so negative values are stored and written as given.
        /// </summary>
        private int _open_count = default(int);
        [global::System.Xml.Serialization.XmlAttribute("open_count")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int open_count
        {
            get { return _open_count; }
            set { _open_count = value; }
        }
        private int _guild_money = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_money")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_money
        {
            get { return _guild_money; }
            set { _guild_money = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGuildBossCfg.open_time. Both bounds are plain ints, and nothing in this class
    /// checks that start_time is not after end_time.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBOpenTime")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBOpenTime")]
    public class PBGBOpenTime : global::ProtoBuf.IExtensible
    {
        public PBGBOpenTime() {}
        
        private int _start_time = default(int);
        [global::System.Xml.Serialization.XmlAttribute("start_time")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_time
        {
            get { return _start_time; }
            set { _start_time = value; }
        }
        /// <summary>
        /// Omitted from XML when 0, so an entry with end_time 0 reads back with end_time 0 whether
        /// or not the attribute was present.
        /// </summary>
        private int _end_time = default(int);
        [global::System.Xml.Serialization.XmlAttribute("end_time")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGBossCfg.level_info. It has seven int attributes, each dropped when 0, and a
    /// luck_award list. The pairs guild_level_start/guild_level_end and min_npc_level/max_npc_level
    /// are stored as given, with no check that start is at most end or min at most max.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBLevelInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBLevelInfo")]
    public class PBGBLevelInfo : global::ProtoBuf.IExtensible
    {
        public PBGBLevelInfo() {}
        
        /// <summary>
        /// Together with guild_level_end this is stored as two separate ints. A value of 0 is
        /// omitted from XML and reads back as 0.
        /// </summary>
        private int _guild_level_start = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_level_start")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_level_start
        {
            get { return _guild_level_start; }
            set { _guild_level_start = value; }
        }
        private int _guild_level_end = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_level_end")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_level_end
        {
            get { return _guild_level_end; }
            set { _guild_level_end = value; }
        }
        /// <summary>
        /// Nothing here relates this to max_npc_level or base_npc_level; each is read and written
        /// on its own.
        /// </summary>
        private int _min_npc_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("min_npc_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int min_npc_level
        {
            get { return _min_npc_level; }
            set { _min_npc_level = value; }
        }
        private int _max_npc_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("max_npc_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_npc_level
        {
            get { return _max_npc_level; }
            set { _max_npc_level = value; }
        }
        private int _base_npc_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("base_npc_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int base_npc_level
        {
            get { return _base_npc_level; }
            set { _base_npc_level = value; }
        }
        /// <summary>
        /// Plain int attribute; negative values survive a round trip because only 0 matches the
        /// DefaultValue and is omitted.
        /// </summary>
        private int _guild_contribution = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_contribution")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_contribution
        {
            get { return _guild_contribution; }
            set { _guild_contribution = value; }
        }
        private int _min_guild_contribution = default(int);
        [global::System.Xml.Serialization.XmlAttribute("min_guild_contribution")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int min_guild_contribution
        {
            get { return _min_guild_contribution; }
            set { _min_guild_contribution = value; }
        }
        /// <summary>
        /// Repeated luck_award elements of PBGBAward, initialised empty so an entry with no awards
        /// serialises to no luck_award elements at all.
        /// </summary>
        private global::System.Collections.Generic.List<PBGBAward> _luck_award = new global::System.Collections.Generic.List<PBGBAward>();
        /// <summary>
        /// Order 6 is the only ordered element in this class, so its value alone does not change
        /// the output. It matters once another element member is added, which must then also carry
        /// an Order.
        /// </summary>
        [global::System.Xml.Serialization.XmlElement("luck_award", Order = 6)]
        public global::System.Collections.Generic.List<PBGBAward> luck_award
        {
            get { return _luck_award; }
            set { _luck_award = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGBLevelInfo.luck_award, pairing consume_type with count. Only count is tagged
    /// for protobuf.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBAward")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBAward")]
    public class PBGBAward : global::ProtoBuf.IExtensible
    {
        public PBGBAward() {}
        
        private int _consume_type = default(int);
        [global::System.Xml.Serialization.XmlAttribute("consume_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int consume_type
        {
            get { return _consume_type; }
            set { _consume_type = value; }
        }
        private int _count = default(int);
        /// <summary>
        /// Protobuf field 2 as a plain varint: a small positive count takes one byte (5 encodes as
        /// 0x05), but a negative count is sign-extended to ten bytes. With IsRequired false and
        /// DefaultValue 0, a count of 0 is not written.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("count")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGBossCfg.award_percent, holding a start_min/end_min window and a float
    /// percent. Nothing checks that the window is ordered or that windows in one list do not
    /// overlap.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBAwardPercent")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBAwardPercent")]
    public class PBGBAwardPercent : global::ProtoBuf.IExtensible
    {
        public PBGBAwardPercent() {}
        
        private int _start_min = default(int);
        [global::System.Xml.Serialization.XmlAttribute("start_min")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_min
        {
            get { return _start_min; }
            set { _start_min = value; }
        }
        private int _end_min = default(int);
        [global::System.Xml.Serialization.XmlAttribute("end_min")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_min
        {
            get { return _end_min; }
            set { _end_min = value; }
        }
        /// <summary>
        /// Float attribute whose DefaultValue is default(float), which is 0f, so XML omits it only
        /// when the value is exactly zero and a missing attribute reads back as 0f.
        /// </summary>
        private float _percent = default(float);
        [global::System.Xml.Serialization.XmlAttribute("percent")]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float percent
        {
            get { return _percent; }
            set { _percent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGuildBossCfg.npc_adjust, pairing kill_time with level_change. level_change is
    /// a signed int, so negative values are kept and written with their sign.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBNPCAdjust")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBNPCAdjust")]
    public class PBGBNPCAdjust : global::ProtoBuf.IExtensible
    {
        public PBGBNPCAdjust() {}
        
        private int _kill_time = default(int);
        [global::System.Xml.Serialization.XmlAttribute("kill_time")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int kill_time
        {
            get { return _kill_time; }
            set { _kill_time = value; }
        }
        private int _level_change = default(int);
        [global::System.Xml.Serialization.XmlAttribute("level_change")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level_change
        {
            get { return _level_change; }
            set { _level_change = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wrapper whose only content is the dye_skills list, written as repeated dye_skills elements
    /// with Order 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDyeCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBDyeCfg")]
    public class PBDyeCfg : global::ProtoBuf.IExtensible
    {
        public PBDyeCfg() {}
        
        private global::System.Collections.Generic.List<PBDyeSkills> _dye_skills = new global::System.Collections.Generic.List<PBDyeSkills>();
        [global::System.Xml.Serialization.XmlElement("dye_skills", Order = 1)]
        public global::System.Collections.Generic.List<PBDyeSkills> dye_skills
        {
            get { return _dye_skills; }
            set { _dye_skills = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBDyeCfg.dye_skills with a single int. The XML attribute name is the literal
    /// secial_id, so renaming it changes which attribute XmlSerializer reads and existing XML would
    /// load as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBDyeSkills")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBDyeSkills")]
    public class PBDyeSkills : global::ProtoBuf.IExtensible
    {
        public PBDyeSkills() {}
        
        private int _secial_id = default(int);
        [global::System.Xml.Serialization.XmlAttribute("secial_id")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int secial_id
        {
            get { return _secial_id; }
            set { _secial_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGBossCfg.creature_grow_up, pairing guild_level with creature_level. Entries
    /// are kept in list order with no uniqueness or sort check.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBossGrowUp")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBossGrowUp")]
    public class PBGBossGrowUp : global::ProtoBuf.IExtensible
    {
        public PBGBossGrowUp() {}
        
        private int _guild_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_level
        {
            get { return _guild_level; }
            set { _guild_level = value; }
        }
        private int _creature_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("creature_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int creature_level
        {
            get { return _creature_level; }
            set { _creature_level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGuildBossCfg.open_count, pairing guild_level with count.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGBOpenCount")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGBOpenCount")]
    public class PBGBOpenCount : global::ProtoBuf.IExtensible
    {
        public PBGBOpenCount() {}
        
        private int _guild_level = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_level")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_level
        {
            get { return _guild_level; }
            set { _guild_level = value; }
        }
        private int _count = default(int);
        /// <summary>
        /// Protobuf field 2 with the same varint encoding and omit-when-0 rule as PBGBAward.count.
        /// The field number must stay 2 for existing data to decode into count.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("count")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Basic guild rules, the first class here with non-zero defaults. For change_leader_day and
    /// no_one_login the field initializer and DefaultValue must match, or values change silently on
    /// an XML round trip.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildBasicConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildBasicConfig")]
    public class PBGuildBasicConfig : global::ProtoBuf.IExtensible
    {
        public PBGuildBasicConfig() {}
        
        /// <summary>
        /// Zero-default int, omitted from XML when 0.
        /// </summary>
        private int _back_salary_dismiss = default(int);
        [global::System.Xml.Serialization.XmlAttribute("back_salary_dismiss")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int back_salary_dismiss
        {
            get { return _back_salary_dismiss; }
            set { _back_salary_dismiss = value; }
        }
        private int _back_salary_notice = default(int);
        [global::System.Xml.Serialization.XmlAttribute("back_salary_notice")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int back_salary_notice
        {
            get { return _back_salary_notice; }
            set { _back_salary_notice = value; }
        }
        /// <summary>
        /// Initializer and DefaultValue are both 7. XmlSerializer omits the attribute when the
        /// value is 7, and a missing attribute keeps the initializer's 7, so the round trip is
        /// exact. If only the initializer were changed to 10, a stored 7 would be omitted on write
        /// and read back as 10.
        /// </summary>
        private int _change_leader_day = (int)7;
        [global::System.Xml.Serialization.XmlAttribute("change_leader_day")]
        [global::System.ComponentModel.DefaultValue((int)7)]
        public int change_leader_day
        {
            get { return _change_leader_day; }
            set { _change_leader_day = value; }
        }
        /// <summary>
        /// Same paired-default rule as change_leader_day, with 30: a value of 30 is not written and
        /// a missing attribute yields 30.
        /// </summary>
        private int _no_one_login = (int)30;
        [global::System.Xml.Serialization.XmlAttribute("no_one_login")]
        [global::System.ComponentModel.DefaultValue((int)30)]
        public int no_one_login
        {
            get { return _no_one_login; }
            set { _no_one_login = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Store size limits, all with non-zero defaults (24, 200, 24) that follow the same
    /// paired-default rule. Nothing checks that init_slot_num is at most max_slot_num or that any
    /// value is positive.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildStoreCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildStoreCfg")]
    public class PBGuildStoreCfg : global::ProtoBuf.IExtensible
    {
        public PBGuildStoreCfg() {}
        
        /// <summary>
        /// An instance built with new starts at 24, and so does one read from XML that lacks
        /// init_slot_num, because the initializer supplies it.
        /// </summary>
        private int _init_slot_num = (int)24;
        [global::System.Xml.Serialization.XmlAttribute("init_slot_num")]
        [global::System.ComponentModel.DefaultValue((int)24)]
        public int init_slot_num
        {
            get { return _init_slot_num; }
            set { _init_slot_num = value; }
        }
        /// <summary>
        /// Default 200, omitted from XML when unchanged. Values below init_slot_num are accepted as
        /// given.
        /// </summary>
        private int _max_slot_num = (int)200;
        [global::System.Xml.Serialization.XmlAttribute("max_slot_num")]
        [global::System.ComponentModel.DefaultValue((int)200)]
        public int max_slot_num
        {
            get { return _max_slot_num; }
            set { _max_slot_num = value; }
        }
        /// <summary>
        /// Default 24, which matches init_slot_num's default but is an independent field; changing
        /// one does not affect the other.
        /// </summary>
        private int _max_history_msg_num = (int)24;
        [global::System.Xml.Serialization.XmlAttribute("max_history_msg_num")]
        [global::System.ComponentModel.DefaultValue((int)24)]
        public int max_history_msg_num
        {
            get { return _max_history_msg_num; }
            set { _max_history_msg_num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGuildJobList.change_job_info holding a single change_job int, omitted from XML
    /// when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildChangeJob")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildChangeJob")]
    public class PBGuildChangeJob : global::ProtoBuf.IExtensible
    {
        public PBGuildChangeJob() {}
        
        private int _change_job = default(int);
        [global::System.Xml.Serialization.XmlAttribute("change_job")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int change_job
        {
            get { return _change_job; }
            set { _change_job = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGuildChangeJobCfg.change_job_list. job_count and the number of change_job_info
    /// entries are separate values; nothing here keeps them in step.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildJobList")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildJobList")]
    public class PBGuildJobList : global::ProtoBuf.IExtensible
    {
        public PBGuildJobList() {}
        
        private int _guild_job = default(int);
        [global::System.Xml.Serialization.XmlAttribute("guild_job")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_job
        {
            get { return _guild_job; }
            set { _guild_job = value; }
        }
        private int _job_count = default(int);
        [global::System.Xml.Serialization.XmlAttribute("job_count")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int job_count
        {
            get { return _job_count; }
            set { _job_count = value; }
        }
        /// <summary>
        /// Repeated change_job_info elements of PBGuildChangeJob with Order 3, the only element
        /// member of this class.
        /// </summary>
        private global::System.Collections.Generic.List<PBGuildChangeJob> _change_job_info = new global::System.Collections.Generic.List<PBGuildChangeJob>();
        [global::System.Xml.Serialization.XmlElement("change_job_info", Order = 3)]
        public global::System.Collections.Generic.List<PBGuildChangeJob> change_job_info
        {
            get { return _change_job_info; }
            set { _change_job_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds the change_job_list entries plus one string attribute. XmlSerializer puts
    /// flower_title_sheet on the start tag although it is declared after the list, since attributes
    /// are written before child elements.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildChangeJobCfg")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildChangeJobCfg")]
    public class PBGuildChangeJobCfg : global::ProtoBuf.IExtensible
    {
        public PBGuildChangeJobCfg() {}
        
        private global::System.Collections.Generic.List<PBGuildJobList> _change_job_list = new global::System.Collections.Generic.List<PBGuildJobList>();
        [global::System.Xml.Serialization.XmlElement("change_job_list", Order = 1)]
        public global::System.Collections.Generic.List<PBGuildJobList> change_job_list
        {
            get { return _change_job_list; }
            set { _change_job_list = value; }
        }

        /// <summary>
        /// Omitted from XML when equal to "". A missing attribute leaves the empty-string
        /// initializer.
        /// </summary>
        private string _flower_title_sheet = "";
        [global::System.Xml.Serialization.XmlAttribute("flower_title_sheet")]
        [global::System.ComponentModel.DefaultValue("")]
        public string flower_title_sheet
        {
            get { return _flower_title_sheet; }
            set { _flower_title_sheet = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a buff_id with an add_exp_pro int. Only buff_id is tagged for protobuf, and it uses
    /// ZigZag encoding, unlike the TwosComplement fields elsewhere in this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildFireBuffExp")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildFireBuffExp")]
    public class PBGuildFireBuffExp : global::ProtoBuf.IExtensible
    {
        public PBGuildFireBuffExp() {}
        
        private int _buff_id = default(int);
        /// <summary>
        /// ZigZag maps signed to unsigned before varint encoding (0 to 0, -1 to 1, 1 to 2, -64 to
        /// 127), so small negative ids take one byte instead of ten. Writer and reader must agree
        /// on ZigZag; switching DataFormat would make existing bytes decode to other numbers.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("buff_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buff_id
        {
            get { return _buff_id; }
            set { _buff_id = value; }
        }
        private int _add_exp_pro = default(int);
        [global::System.Xml.Serialization.XmlAttribute("add_exp_pro")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int add_exp_pro
        {
            get { return _add_exp_pro; }
            set { _add_exp_pro = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One item of PBGuildFireRef.ref_npc_info, with a map, a group name, a list of positions and a
    /// line id. map_id and line_id are the tagged protobuf members, as fields 2 and 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildManorRefNpc")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildManorRefNpc")]
    public class PBGuildManorRefNpc : global::ProtoBuf.IExtensible
    {
        public PBGuildManorRefNpc() {}
        
        private int _map_id = default(int);
        /// <summary>
        /// Protobuf field 2 as a plain varint. Renumbering it would make earlier data decode into
        /// another member or be kept only as an extension.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("map_id")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id
        {
            get { return _map_id; }
            set { _map_id = value; }
        }
        /// <summary>
        /// String attribute that defaults to "" and is omitted from XML when empty.
        /// </summary>
        private string _group_name = "";
        [global::System.Xml.Serialization.XmlAttribute("group_name")]
        [global::System.ComponentModel.DefaultValue("")]
        public string group_name
        {
            get { return _group_name; }
            set { _group_name = value; }
        }
        /// <summary>
        /// Repeated pos_list elements of PBTemplateVector with Order 3, initialised empty so a
        /// reference with no positions writes no pos_list elements.
        /// </summary>
        private global::System.Collections.Generic.List<PBTemplateVector> _pos_list = new global::System.Collections.Generic.List<PBTemplateVector>();
        [global::System.Xml.Serialization.XmlElement("pos_list", Order = 3)]
        public global::System.Collections.Generic.List<PBTemplateVector> pos_list
        {
            get { return _pos_list; }
            set { _pos_list = value; }
        }

        private int _line_id = default(int);
        /// <summary>
        /// Protobuf field 4 as a plain varint, omitted when 0 because IsRequired is false with
        /// DefaultValue 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttribute("line_id")]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int line_id
        {
            get { return _line_id; }
            set { _line_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a ref_time int with the ref_npc_info list of PBGuildManorRefNpc entries, written as
    /// repeated elements with Order 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGuildFireRef")]
    [global::System.Xml.Serialization.XmlType(TypeName = "PBGuildFireRef")]
    public class PBGuildFireRef : global::ProtoBuf.IExtensible
    {
        public PBGuildFireRef() {}
        
        private int _ref_time = default(int);
        [global::System.Xml.Serialization.XmlAttribute("ref_time")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ref_time
        {
            get { return _ref_time; }
            set { _ref_time = value; }
        }
        /// <summary>
        /// Initialised empty. Entries are kept in insertion order, and duplicates for the same
        /// map_id are not merged.
        /// </summary>
        private global::System.Collections.Generic.List<PBGuildManorRefNpc> _ref_npc_info = new global::System.Collections.Generic.List<PBGuildManorRefNpc>();
        [global::System.Xml.Serialization.XmlElement("ref_npc_info", Order = 2)]
        public global::System.Collections.Generic.List<PBGuildManorRefNpc> ref_npc_info
        {
            get { return _ref_npc_info; }
            set { _ref_npc_info = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}

#pragma warning restore 1591, 0612, 3021
