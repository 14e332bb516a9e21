/*
 * Describes matchmaking settings as nested data objects. PBConfigMatch holds a list of PBMatchRule
 * entries, one PBMatchBaseConfig and a list of PBMatchNoticeEnter entries, and each rule holds two
 * lists of PBMatchCond. The types carry no logic: XmlSerializer reads and writes scalar members as
 * attributes, and nested objects and lists as child elements in their Order sequence. Each class
 * keeps an extension slot for protobuf-net. Scalars start at the value their DefaultValue names,
 * so a value equal to its default is omitted from written XML and restored from the initializer on
 * read.
 */
namespace ZentaRix
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBConfigMatch")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBConfigMatch")]
    public class PBConfigMatch : global::ProtoBuf.IExtensible
    {
        public PBConfigMatch() {}
        
        /// <summary>
        /// Starts as an empty list, so a new config can be filled with Add without a null check.
        /// XmlSerializer writes each rule as its own repeated match_rule element with no wrapper.
        /// The setter can replace the list with any list, including null.
        /// </summary>
        private global::System.Collections.Generic.List<ZentaRix.PBMatchRule> _match_rule = new global::System.Collections.Generic.List<ZentaRix.PBMatchRule>();
        [global::System.Xml.Serialization.XmlElement("match_rule", Order=1)]
        public global::System.Collections.Generic.List<ZentaRix.PBMatchRule> match_rule
        {
            get { return _match_rule; }
            set { _match_rule = value; }
        }
  
        /// <summary>
        /// Defaults to 5. A value equal to its DefaultValue is left out of written XML, and an
        /// absent attribute leaves the initializer in place, so the two numbers must be changed
        /// together.
        /// </summary>
        private int _max_signup_num = (int)5;
        [global::System.Xml.Serialization.XmlAttribute("max_signup_num")]
        [global::System.ComponentModel.DefaultValue((int)5)]
        public int max_signup_num
        {
            get { return _max_signup_num; }
            set { _max_signup_num = value; }
        }
        /// <summary>
        /// Null until it is assigned or read from a base_config element, so readers must check it
        /// before use. Order 3 writes it after every match_rule element and before the enter_notice
        /// elements.
        /// </summary>
        private ZentaRix.PBMatchBaseConfig _base_config;
        [global::System.Xml.Serialization.XmlElement("base_config", Order=3)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZentaRix.PBMatchBaseConfig base_config
        {
            get { return _base_config; }
            set { _base_config = value; }
        }
        private global::System.Collections.Generic.List<ZentaRix.PBMatchNoticeEnter> _enter_notice = new global::System.Collections.Generic.List<ZentaRix.PBMatchNoticeEnter>();
        [global::System.Xml.Serialization.XmlElement("enter_notice", Order=4)]
        public global::System.Collections.Generic.List<ZentaRix.PBMatchNoticeEnter> enter_notice
        {
            get { return _enter_notice; }
            set { _enter_notice = value; }
        }
  
        /// <summary>
        /// Backs IExtensible: protobuf-net keeps fields it does not recognise in this object so
        /// they survive a read and rewrite. Extensible.GetExtensionObject creates the object only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two integer settings nested under PBConfigMatch.base_config, with defaults 15 and 8 that
    /// written XML omits when they are left unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMatchBaseConfig")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBMatchBaseConfig")]
    public class PBMatchBaseConfig : global::ProtoBuf.IExtensible
    {
        public PBMatchBaseConfig() {}
        
        private int _max_confirming_secs = (int)15;
        [global::System.Xml.Serialization.XmlAttribute("max_confirming_secs")]
        [global::System.ComponentModel.DefaultValue((int)15)]
        public int max_confirming_secs
        {
            get { return _max_confirming_secs; }
            set { _max_confirming_secs = value; }
        }
        private int _callfriend_cd = (int)8;
        [global::System.Xml.Serialization.XmlAttribute("callfriend_cd")]
        [global::System.ComponentModel.DefaultValue((int)8)]
        public int callfriend_cd
        {
            get { return _callfriend_cd; }
            set { _callfriend_cd = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One matching rule made of an id, target fields, two enums, two condition lists and a set of
    /// integer and flag settings. Only match_id carries a ProtoMember attribute, with tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMatchRule")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBMatchRule")]
    public class PBMatchRule : global::ProtoBuf.IExtensible
    {
        public PBMatchRule() {}
        
        /// <summary>
        /// The field has no initializer, so it starts at 0, the same value DefaultValue names.
        /// TwosComplement writes it as a plain varint: one byte for ids 0 to 127, and ten bytes for
        /// a negative id.
        /// </summary>
        private int _match_id;
        [global::System.Xml.Serialization.XmlAttribute("match_id")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"match_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int match_id
        {
            get { return _match_id; }
            set { _match_id = value; }
        }
        private uint _match_target_type = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("match_target_type")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint match_target_type
        {
            get { return _match_target_type; }
            set { _match_target_type = value; }
        }
        private uint _match_target_id = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("match_target_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint match_target_id
        {
            get { return _match_target_id; }
            set { _match_target_id = value; }
        }
        /// <summary>
        /// Starts at enPBMatchType_Single, which is also its DefaultValue, so a Single rule writes
        /// no match_type attribute. span_type pairs enPBMatchSpanType_Local the same way.
        /// </summary>
        private ZentaRix.PBMatchType _match_type = ZentaRix.PBMatchType.enPBMatchType_Single;
        [global::System.Xml.Serialization.XmlAttribute("match_type")]
        [global::System.ComponentModel.DefaultValue(ZentaRix.PBMatchType.enPBMatchType_Single)]
        public ZentaRix.PBMatchType match_type
        {
            get { return _match_type; }
            set { _match_type = value; }
        }
        private ZentaRix.PBMatchSpanType _span_type = ZentaRix.PBMatchSpanType.enPBMatchSpanType_Local;
        [global::System.Xml.Serialization.XmlAttribute("span_type")]
        [global::System.ComponentModel.DefaultValue(ZentaRix.PBMatchSpanType.enPBMatchSpanType_Local)]
        public ZentaRix.PBMatchSpanType span_type
        {
            get { return _span_type; }
            set { _span_type = value; }
        }
        /// <summary>
        /// Reading adds repeated must_cond elements to this list in document order. A rule with
        /// none keeps the empty list created here rather than null.
        /// </summary>
        private global::System.Collections.Generic.List<ZentaRix.PBMatchCond> _must_cond = new global::System.Collections.Generic.List<ZentaRix.PBMatchCond>();
        [global::System.Xml.Serialization.XmlElement("must_cond", Order=6)]
        public global::System.Collections.Generic.List<ZentaRix.PBMatchCond> must_cond
        {
            get { return _must_cond; }
            set { _must_cond = value; }
        }
  
        /// <summary>
        /// Uses the same PBMatchCond type as must_cond, but with a separate element name and list.
        /// Order 7 writes all better_cond elements after all must_cond elements.
        /// </summary>
        private global::System.Collections.Generic.List<ZentaRix.PBMatchCond> _better_cond = new global::System.Collections.Generic.List<ZentaRix.PBMatchCond>();
        [global::System.Xml.Serialization.XmlElement("better_cond", Order=7)]
        public global::System.Collections.Generic.List<ZentaRix.PBMatchCond> better_cond
        {
            get { return _better_cond; }
            set { _better_cond = value; }
        }
  
        private bool _can_enter_doing = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("can_enter_doing")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool can_enter_doing
        {
            get { return _can_enter_doing; }
            set { _can_enter_doing = value; }
        }
        private int _keep_time = default(int);
        [global::System.Xml.Serialization.XmlAttribute("keep_time")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int keep_time
        {
            get { return _keep_time; }
            set { _keep_time = value; }
        }
        private int _min_player_num = default(int);
        [global::System.Xml.Serialization.XmlAttribute("min_player_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int min_player_num
        {
            get { return _min_player_num; }
            set { _min_player_num = value; }
        }
        private int _max_player_num = default(int);
        [global::System.Xml.Serialization.XmlAttribute("max_player_num")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int max_player_num
        {
            get { return _max_player_num; }
            set { _max_player_num = value; }
        }
        private bool _need_confirm = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("need_confirm")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool need_confirm
        {
            get { return _need_confirm; }
            set { _need_confirm = value; }
        }
        /// <summary>
        /// Unlike the zero defaults around it, this one starts at 10, so a rule that omits
        /// best_match_time reads back 10, not 0.
        /// </summary>
        private int _best_match_time = (int)10;
        [global::System.Xml.Serialization.XmlAttribute("best_match_time")]
        [global::System.ComponentModel.DefaultValue((int)10)]
        public int best_match_time
        {
            get { return _best_match_time; }
            set { _best_match_time = value; }
        }
        private bool _callfriend_need_build_team = default(bool);
        [global::System.Xml.Serialization.XmlAttribute("callfriend_need_build_team")]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool callfriend_need_build_team
        {
            get { return _callfriend_need_build_team; }
            set { _callfriend_need_build_team = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so code reading a rule without this
        /// attribute still gets a non-null value. An empty value is omitted from written XML.
        /// </summary>
        private string _match_target_sheetid = "";
        [global::System.Xml.Serialization.XmlAttribute("match_target_sheetid")]
        [global::System.ComponentModel.DefaultValue("")]
        public string match_target_sheetid
        {
            get { return _match_target_sheetid; }
            set { _match_target_sheetid = value; }
        }
        /// <summary>
        /// Defaults to -1 rather than 0, and -1 is what DefaultValue names. A rule without
        /// dungeon_type therefore reads back -1, and a value of 0 is written out explicitly.
        /// </summary>
        private int _dungeon_type = (int)-1;
        [global::System.Xml.Serialization.XmlAttribute("dungeon_type")]
        [global::System.ComponentModel.DefaultValue((int)-1)]
        public int dungeon_type
        {
            get { return _dungeon_type; }
            set { _dungeon_type = value; }
        }
        private uint _act_id = default(uint);
        [global::System.Xml.Serialization.XmlAttribute("act_id")]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint act_id
        {
            get { return _act_id; }
            set { _act_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One condition inside a rule's must_cond or better_cond list: a cond_type number and two
    /// integer bounds. best_scope defaults to 0 and max_scope to 10000.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMatchCond")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBMatchCond")]
    public class PBMatchCond : global::ProtoBuf.IExtensible
    {
        public PBMatchCond() {}
        
        private int _cond_type = default(int);
        [global::System.Xml.Serialization.XmlAttribute("cond_type")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cond_type
        {
            get { return _cond_type; }
            set { _cond_type = value; }
        }
        private int _best_scope = default(int);
        [global::System.Xml.Serialization.XmlAttribute("best_scope")]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int best_scope
        {
            get { return _best_scope; }
            set { _best_scope = value; }
        }
        /// <summary>
        /// Written XML omits max_scope when it is 10000 and keeps it otherwise. A stored 0 is
        /// written explicitly and reads back as 0, while a missing attribute reads back as 10000.
        /// </summary>
        private int _max_scope = (int)10000;
        [global::System.Xml.Serialization.XmlAttribute("max_scope")]
        [global::System.ComponentModel.DefaultValue((int)10000)]
        public int max_scope
        {
            get { return _max_scope; }
            set { _max_scope = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds one act_sheetid string for each entry of PBConfigMatch.enter_notice. The string starts
    /// empty rather than null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMatchNoticeEnter")]
    [global::System.Xml.Serialization.XmlType(TypeName="PBMatchNoticeEnter")]
    public class PBMatchNoticeEnter : global::ProtoBuf.IExtensible
    {
        public PBMatchNoticeEnter() {}
        
        private string _act_sheetid = "";
        [global::System.Xml.Serialization.XmlAttribute("act_sheetid")]
        [global::System.ComponentModel.DefaultValue("")]
        public string act_sheetid
        {
            get { return _act_sheetid; }
            set { _act_sheetid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
